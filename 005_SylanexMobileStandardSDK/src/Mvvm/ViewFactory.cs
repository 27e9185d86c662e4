using System;
using System.Collections.Generic;
using Autofac;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    public interface IViewFactory
    {
        /// <summary>The view of TViewModel with a new view model as its BindingContext.</summary>
        Page Resolve<TViewModel>() where TViewModel : ViewModelBase;
    }

    /// <summary>Pairs each view model type with its view type; both come from the container.</summary>
    public class ViewFactory : IViewFactory
    {
        readonly Dictionary<Type, Type> views = new Dictionary<Type, Type>();

        public void Register(Type viewModelType, Type viewType)
        {
            views[viewModelType] = viewType;
        }

        public Page Resolve<TViewModel>() where TViewModel : ViewModelBase
        {
            if (!views.TryGetValue(typeof(TViewModel), out var viewType))
                throw new InvalidOperationException($"No view is registered for {typeof(TViewModel).Name}.");

            var viewModel = CoreAutofacBootstrapper.Container.Resolve<TViewModel>();
            var view = (Page)CoreAutofacBootstrapper.Container.Resolve(viewType);
            view.BindingContext = viewModel;
            view.Disappearing += (sender, e) => viewModel.OnDisappearing();
            return view;
        }
    }
}
