// Stand-in for netDxf's Face3d: a 3DFACE entity, four corners; a triangle repeats its third
// corner as the fourth.
namespace netDxf.Entities
{
    public class Face3d : EntityObject
    {
        internal Face3d()
            : base("3DFACE")
        {
        }

        public Vector3 FirstVertex { get; internal set; }

        public Vector3 SecondVertex { get; internal set; }

        public Vector3 ThirdVertex { get; internal set; }

        public Vector3 FourthVertex { get; internal set; }
    }
}
