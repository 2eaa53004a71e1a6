using System.Windows;
using System.Windows.Controls;

namespace Controls
{
    public class RatingElement : UserControl, System.Windows.Markup.IComponentConnector
    {
        public static readonly DependencyProperty ContentImageFilledProperty;
        public static readonly DependencyProperty ContentImageEmptyProperty;
        public static readonly DependencyProperty FillPercentageProperty;
        public static readonly DependencyProperty IndexProperty;
        internal object Element;
        internal object RatingElementToggle;

        private bool initialized;

        public RatingElement(int index, Image filled, Image empty)
            : this(index, filled, empty, 0d)
        {
        }

        public RatingElement(int index, Image filled, Image empty, double fillpercentage)
        {
            Index = index;
            ContentImageFilled = filled;
            ContentImageEmpty = empty;
            FillPercentage = fillpercentage;
            InitializeComponent();
        }

        public Image ContentImageFilled
        {
            get
            {
                return (Image)GetValue(ContentImageFilledProperty);
            }

            set
            {
                SetValue(ContentImageFilledProperty, value);
            }
        }

        public Image ContentImageEmpty
        {
            get
            {
                return (Image)GetValue(ContentImageEmptyProperty);
            }

            set
            {
                SetValue(ContentImageEmptyProperty, value);
            }
        }

        public double FillPercentage
        {
            get
            {
                return (double)GetValue(FillPercentageProperty);
            }

            set
            {
                SetValue(FillPercentageProperty, value);
            }
        }

        public int Index
        {
            get
            {
                return (int)GetValue(IndexProperty);
            }

            set
            {
                SetValue(IndexProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (initialized)
                return;

            initialized = true;
            using (var stream = typeof(RatingElement).Assembly.GetManifestResourceStream("Controls.RatingElement.xaml"))
            {
                var element = (FrameworkElement)System.Windows.Markup.XamlReader.Load(stream);
                Content = element;
                ((System.Windows.Markup.IComponentConnector)this).Connect(1, element);
                ((System.Windows.Markup.IComponentConnector)this).Connect(2, element.FindName("RatingElementToggle"));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    Element = target;
                    return;
                case 2:
                    RatingElementToggle = target;
                    return;
            }
        }

        static RatingElement()
        {
            ContentImageFilledProperty = DependencyProperty.Register("ContentImageFilled", typeof(Image), typeof(RatingElement), new PropertyMetadata(null));
            ContentImageEmptyProperty = DependencyProperty.Register("ContentImageEmpty", typeof(Image), typeof(RatingElement), new PropertyMetadata(null));
            FillPercentageProperty = DependencyProperty.Register("FillPercentage", typeof(double), typeof(RatingElement), new PropertyMetadata(0d));
            IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(RatingElement), new PropertyMetadata(0));
        }
    }
}
