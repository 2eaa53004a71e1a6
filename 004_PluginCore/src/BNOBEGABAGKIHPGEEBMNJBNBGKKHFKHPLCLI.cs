namespace Norviren.Typhon.NorneDor.Infrastructure
{
    using DOBBJJPKENBIHFOHPLKIJKOICEPIOFBOKJDI;
    using SimpleInjector;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SimpleInjectorServiceLocator : IServiceProvider
    {
        private readonly Dictionary<OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP, Func<Lifestyle>> _scopeLifestyles =
            new Dictionary<OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP, Func<Lifestyle>>();

        public SimpleInjectorServiceLocator()
        {
            Container = new Container();
            RegisterDefaultScopeToLifestyles();
        }

        public Container Container { get; private set; }

        #region ---------------- Service locator ----------------

        public object GetService(Type serviceType)
        {
            return Container.GetService(serviceType);
        }

        public bool IsRegistered(Type type)
        {
            return Container.GetRegistration(type) != null;
        }

        public bool IsRegistered<TService>()
        {
            return Container.GetRegistration(typeof(TService)) != null;
        }

        public object Get(Type type)
        {
            return Container.GetService(type);
        }

        public TService Get<TService>()
            where TService : class
        {
            return Container.GetInstance<TService>();
        }

        public void Register<TService>(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
            where TService : class
        {
            Container.Register<TService>(GetLifeStyle(scope));
        }

        public void Register<TService, TImplementation>(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
            where TService : class
            where TImplementation : class, TService
        {
            Container.Register<TService, TImplementation>(GetLifeStyle(scope));
        }

        public void Register(Type serviceType, Type implementationType, OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
        {
            Container.Register(serviceType, implementationType, GetLifeStyle(scope));
        }

        public void Register(Type serviceType, object constant)
        {
            Container.RegisterSingleton(serviceType, constant);
        }

        public void Register<TService>(TService constant)
            where TService : class
        {
            Container.RegisterSingleton(constant);
        }

        public void Register(Type serviceType, Func<object> creationFunction, OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
        {
            Container.Register(serviceType, creationFunction, GetLifeStyle(scope));
        }

        public void Register<TService>(Func<TService> creationFunction, OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
            where TService : class
        {
            Container.Register(creationFunction, GetLifeStyle(scope));
        }

        public void Register<TService>(Func<FOJAPHPJEPANCDEOLHHBDFFDFCLCOPOGFINE, TService> creationFunction, OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope = OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient)
            where TService : class
        {
            Container.Register(typeof(TService), () => creationFunction(Container.GetInstance<FOJAPHPJEPANCDEOLHHBDFFDFCLCOPOGFINE>()), GetLifeStyle(scope));
        }

        public void RegisterInitializer(IBMBBEHNDOMKFCGPCNEAJKMFCLOFDPNNKJAG instanceInitializer)
        {
            Container.RegisterInitializer(
                iid =>
                {
                    instanceInitializer.Inject(iid.Instance, this);
                },
                ic => true);
        }

        public List<Type> GetRegisteredServiceTypes()
        {
            return Container.GetCurrentRegistrations().Select(x => x.Registration.ImplementationType).ToList();
        }

        public void RegisterScopeToLifestyle(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope, Func<Lifestyle> liveStyle)
        {
            _scopeLifestyles[scope] = liveStyle;
        }

        #endregion
        #region ---------------- Helper functions ----------------

        private Lifestyle GetLifeStyle(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP scope)
        {
            Func<Lifestyle> lifestyle;
            if (_scopeLifestyles.TryGetValue(scope, out lifestyle))
            {
                return lifestyle();
            }

            throw new ArgumentOutOfRangeException(nameof(scope), scope, null);
        }

        private void RegisterDefaultScopeToLifestyles()
        {
            RegisterScopeToLifestyle(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Transient, () => Lifestyle.Transient);
            RegisterScopeToLifestyle(OGKCJBCKLBHNHAABCNADPIBFBCJPHDPKAGNP.Singleton, () => Lifestyle.Singleton);
        }

        #endregion
    }
}
