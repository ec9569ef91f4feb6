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
        NorthwindDomainContext ctx1 = new NorthwindDomainContext();

        NorthwindDomainContext ctx2 = new NorthwindDomainContext();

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
            var load = ctxLoad(ctx1);

            load.Completed += delegate(object s, EventArgs args)
            {
                // Suspending around Clear and AddRange makes the grid refresh once for the whole
                // batch, not once per record.
                context.OrdersAndOrderDetails.SuspendNotifications();
                // Clearing first stops repeated clicks from stacking copies, since ctx1 keeps
                // every entity it has loaded.
                context.OrdersAndOrderDetails.Clear();
                context.OrdersAndOrderDetails.AddRange(ctx1.OrdersAndOrderDetails);                
                context.OrdersAndOrderDetails.ResumeNotifications();
            };
        }

        private void Unbound_Click(object sender, RoutedEventArgs e)
        {            
            var load = ctxLoad(ctx2);
            load.Completed += (snd, ea) =>
            {
                // The grid gets ctx2's own entity set, so later loads into ctx2 show without
                // rebinding.
                RadGridUnbound.ItemsSource = ctx2.OrdersAndOrderDetails;
            };           
        }

        private LoadOperation<OrdersAndOrderDetails> ctxLoad(NorthwindDomainContext pctx)
        {
            return pctx.Load(pctx.GetOrdersAndOrderDetailsQuery());
        }        
    }  
}
