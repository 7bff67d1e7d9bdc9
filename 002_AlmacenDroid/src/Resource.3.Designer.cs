#pragma warning disable 1591

namespace Almacen.Droid {
    public partial class Resource {
        
        public partial class Raw {
            
            // aapt resource value: 0x7f100000
            public const int error = 2131755008;
            
            static Raw() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
    }
}
#pragma warning restore 1591
