using System.Runtime.CompilerServices;
using DOBBJJPKENBIHFOHPLKIJKOICEPIOFBOKJDI;

namespace Norviren.Typhon.Xaml.Modules
{
    public class XamlModule : MMEOLBFJJGAGMBMECJFBGJIOIKEABFKCLMJP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(GHLHMNCEGAMDIPBGIIJKHNFIBKKELICNLGGJ ioC) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            XamlModule() { }
    }
}
