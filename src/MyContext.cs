/*
 * Keeps one RadObservableCollection of OrdersAndOrderDetails items, created on the first read of
 * the property and returned as the same instance on every later read.
 */
using System.ServiceModel.DomainServices.Client;
using SilverlightApplication1.Web;
using Telerik.Windows.Data;

namespace SilverlightApplication1 {
    public class MyContext {
		/// <summary>
		/// Stays null until the getter first runs.
		/// </summary>
		private RadObservableCollection<OrdersAndOrderDetails> _OrdersAndOrderDetails = null;
		public RadObservableCollection<OrdersAndOrderDetails> OrdersAndOrderDetails {
            get {
				if (_OrdersAndOrderDetails == null) {
					_OrdersAndOrderDetails = new RadObservableCollection<OrdersAndOrderDetails>();
				}
				return _OrdersAndOrderDetails;
			}
        }
    }
}
