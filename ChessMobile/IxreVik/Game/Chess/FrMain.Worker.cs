namespace IxreVik.Game.Chess
{
    partial class FrMain
    {
        /// <summary>
        /// Keeps the page's x:Bind values current: Update applies every stored component's
        /// x:Bind bindings, UpdateResources re-applies their resource values.
        /// </summary>
        private interface IPageBindings
        {
            void Attach();

            void Update();

            void UpdateResources();

            void Refresh();
        }

        /// <summary>
        /// Holds only the page and reads page.bindingComponents afresh on each call, so components
        /// added after construction are covered without creating a new instance.
        /// </summary>
        private sealed class PageBindings : IPageBindings
        {
            private readonly FrMain page;

            public PageBindings(FrMain owner)
            {
                page = owner;
            }

            public void Attach()
            {
            }

            public void Update()
            {
                foreach (var component in page.bindingComponents)
                {
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(component);
                }
            }

            /// <summary>
            /// Re-applies resource values only; x:Bind values change only through Update.
            /// </summary>
            public void UpdateResources()
            {
                foreach (var component in page.bindingComponents)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component);
                }
            }

            public void Refresh()
            {
            }
        }
    }
}
