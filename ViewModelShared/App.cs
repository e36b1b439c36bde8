/*
 * Sets up the MvvmCross application by registering every creatable type whose name ends in
 * "Service" as a lazy singleton under its interfaces. It also registers one shared PlayListManager
 * instance that the view models resolve.
 */
using BusinessLogicLayer;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.ViewModels;

namespace ViewModelShared
{
    public class App 
        : MvxApplication
    {
        public App()
        {
        }

        public override void Initialize()
        {
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            Cirrious.CrossCore.Mvx.RegisterSingleton(typeof(PlayListManager),
                                                     new PlayListManager());
        }
    }
}
