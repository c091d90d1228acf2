using System;

namespace ZalriVia.DataMigration.Serialization
{
    // Unknown Serializable Type to deserialize (by reference) the License.xml to nothingness
    [Serializable]
    internal class UnknownType
    {
    }
}
