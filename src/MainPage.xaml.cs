using System;
using System.Windows;
using System.Windows.Controls;
using SilverlightApplication1.Web;
using System.Windows.Controls.Primitives;
using System.ServiceModel.DomainServices.Client;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Collections.Generic;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Separate contexts keep each mode's loaded entities apart.
        /// </summary>
        NorthwindDomainContext boundContext = new NorthwindDomainContext();

        NorthwindDomainContext unboundContext = new NorthwindDomainContext();

        public MainPage()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// Handles the Click event of the Bound radio button. Sets a new MyContext as the
        /// page's data context, loads the orders with their details and copies them into
        /// the context's collection once the load has completed.
        /// </summary>
        private void Bound_Click(object sender, RoutedEventArgs e)
        {
            var context = new MyContext();
            DataContext = context;
            var load = LoadOrders(boundContext);

            load.Completed += delegate(object s, EventArgs args)
            {
                // Suspending around Clear and AddRange makes the grid refresh once for the whole
                // batch, not once per record.
                context.OrdersAndOrderDetails.SuspendNotifications();
                // Clearing first stops repeated clicks from stacking copies, since boundContext keeps
                // every entity it has loaded.
                context.OrdersAndOrderDetails.Clear();
                context.OrdersAndOrderDetails.AddRange(boundContext.OrdersAndOrderDetails);                
                context.OrdersAndOrderDetails.ResumeNotifications();
            };
        }

        private void Unbound_Click(object sender, RoutedEventArgs e)
        {            
            var load = LoadOrders(unboundContext);
            load.Completed += (snd, ea) =>
            {
                // The grid gets unboundContext's own entity set, so later loads into unboundContext show without
                // rebinding.
                RadGridUnbound.ItemsSource = unboundContext.OrdersAndOrderDetails;
            };           
        }

        private LoadOperation<OrdersAndOrderDetails> LoadOrders(NorthwindDomainContext context)
        {
            return context.Load(context.GetOrdersAndOrderDetailsQuery());
        }        
    }  
}
