using Galletor.Hunter.Util;

namespace Galletor.Hunter.Framework.Common
{
    /// <summary>
    /// Loads its view "GUI/" + the view type's name on first use and binds it. When the view is destroyed,
    /// OnUnbind runs while View still returns it, and the next use loads a fresh view.
    /// </summary>
    public class BasicSceneController<TView> where TView : BasicView
    {
        private TView _view;

        public TView View
        {
            get
            {
                if (_view == null)
                {
                    _view = DisplayUtils.CreateUiToParent("GUI/" + typeof(TView).Name, null).GetComponent<TView>();
                    _view.Shown = OnViewShown;
                    _view.Destroyed = Forget;
                    OnBind(_view);
                }
                return _view;
            }
        }

        private void Forget()
        {
            OnUnbind(_view);
            _view = null;
        }

        protected virtual void OnBind(TView view)
        {
        }

        protected virtual void OnUnbind(TView view)
        {
        }

        protected virtual void OnViewShown()
        {
        }
    }
}
