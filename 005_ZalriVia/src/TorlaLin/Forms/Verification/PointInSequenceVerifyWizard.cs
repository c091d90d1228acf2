/*
 * Nine wizard steps numbered 0 to 8 in order: six positioning steps starting at
 * PlaceBucketOnGroundAndMark, then three measuring steps ending at MeasureAfter_TakingBucketIn,
 * which is 8.
 */
using System.Reflection;

namespace TorlaLin.Forms.Verification
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PointInSequenceVerifyWizard
    {
        PlaceBucketOnGroundAndMark,
        LiftBucketTwoMeters,
        ExtendBucketFully,
        MoveExtendedBucketTilTwoMeters,
        TakeBucketFullyIn,
        MoveInTakenBucketTilTwoMeters,
        MeasureAfter_LiftingTwoMeters,
        MeasureAfter_ExtendingBucket,
        MeasureAfter_TakingBucketIn
    }
}
