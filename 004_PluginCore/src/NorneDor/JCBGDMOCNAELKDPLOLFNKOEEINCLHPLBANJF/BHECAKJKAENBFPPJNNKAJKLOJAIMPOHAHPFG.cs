using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Controls
{
    public class RatingElement : UserControl, System.Windows.Markup.IComponentConnector
    {
        public static readonly object ContentImageFilledProperty;
        public static readonly object ContentImageEmptyProperty;
        public static readonly object FillPercentageProperty;
        public static readonly object IndexProperty;
        internal object Element;
        internal object RatingElementToggle;

        private bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RatingElement(int index, Image filled, Image empty)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RatingElement(int index, Image filled, Image empty, double fillpercentage)
        {
        }

        public Image ContentImageFilled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Image ContentImageEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double FillPercentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RatingElement()
        {
            ContentImageFilledProperty = DependencyProperty.Register("ContentImageFilled", typeof(Image), typeof(RatingElement), new PropertyMetadata(null));
            ContentImageEmptyProperty = DependencyProperty.Register("ContentImageEmpty", typeof(Image), typeof(RatingElement), new PropertyMetadata(null));
            FillPercentageProperty = DependencyProperty.Register("FillPercentage", typeof(double), typeof(RatingElement), new PropertyMetadata(0d));
            IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(RatingElement), new PropertyMetadata(0));
        }
    }
}
