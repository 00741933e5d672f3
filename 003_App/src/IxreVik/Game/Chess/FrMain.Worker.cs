namespace IxreVik.Game.Chess
{
    partial class FrMain
    {
        /// <summary>
        /// Keeps the page's x:Bind values current: Detach applies every stored component's
        /// x:Bind bindings, Reset re-applies their resource values.
        /// </summary>
        private interface ThinkWorker
        {
            void Attach();

            void Detach();

            void Reset();

            void Refresh();
        }

        private sealed class PageSubscription : ThinkWorker
        {
            private readonly FrMain page;

            public PageSubscription(FrMain owner)
            {
                page = owner;
            }

            public void Attach()
            {
            }

            public void Detach()
            {
                foreach (var component in page.bindingComponents)
                {
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(component);
                }
            }

            public void Reset()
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
