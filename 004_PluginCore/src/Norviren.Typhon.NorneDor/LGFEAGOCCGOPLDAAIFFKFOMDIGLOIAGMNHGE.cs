namespace DBMAGFHACEBJFEEPNFKHBDHGGENGKLAOKLAF
{
    using CNFDPPPINPNPBEICFGHBFKCJGIIIGFFMMBDK;
    using DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN;
    using DDCPAJJFEDCBKGLEMJBOEBCCCCELHNJGHCIE;
    using DOBBJJPKENBIHFOHPLKIJKOICEPIOFBOKJDI;
    using EABHGPPGPMEDDKIBEKJFGFPMJFJLECMJCIPL;
    using System;
    using System.Collections.Generic;
    using System.Reactive.Disposables;
    using System.Windows;

    public class OBHDEEMBDCKBPBNJBIOBEHJCCGEICJGOMFKE : BKGELCLJLLKNMLANBEGKLPHNJEBHFJICGBFH, PCJJEBFFGDFHCGBPNCKDMKFGFCFKJGMPMPBK
    {
        private readonly List<Type> _bindingTypes = new List<Type>();
        public OBHDEEMBDCKBPBNJBIOBEHJCCGEICJGOMFKE(GHLHMNCEGAMDIPBGIIJKHNFIBKKELICNLGGJ ioc) : base(ioc)
        {
        }

        private readonly object _syncRoot;

        public void Register<T>()
            where T : CJPGAOKJHPJJGJGGDOIELPHMFODICMLKAIFL
        {
            _bindingTypes.Add(typeof(T));
        }

        public void Apply(FrameworkElement frameworkElement)
        {
            if (frameworkElement.DataContext == null)
            {
                DependencyPropertyChangedEventHandler action = null;

                action = (sender, args) =>
                {
                    if (frameworkElement.DataContext != null)
                    {
                        frameworkElement.DataContextChanged -= action;
                        Apply(frameworkElement);
                    }
                };

                frameworkElement.DataContextChanged += action;
            }
            else
            {
                foreach (Type dependency in _bindingTypes)
                {
                    var forview = Activator.CreateInstance(dependency) as CJPGAOKJHPJJGJGGDOIELPHMFODICMLKAIFL;
                    forview.Handle(frameworkElement);
                }
            }
        }

        public void Initialize()
        {

        }

    }
}
