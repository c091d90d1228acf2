// Stand-in for netDxf's Point: a POINT entity.
namespace netDxf.Entities
{
    public class Point : EntityObject
    {
        internal Point()
            : base("POINT")
        {
        }

        public Vector3 Position { get; internal set; }
    }
}
