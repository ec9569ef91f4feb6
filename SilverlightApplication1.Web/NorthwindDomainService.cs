/*
 * Loads every row of the OrdersAndOrderDetails table from PostgreSQL into OrdersAndOrderDetails
 * objects and returns them to clients as a queryable. Each call opens a fresh connection, reads
 * all rows, and closes it before returning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using Npgsql;

namespace SilverlightApplication1.Web
{
    /// <summary>
    /// WCF RIA Services generates the client's NorthwindDomainContext from this service.
    /// </summary>
    [EnableClientAccess]
    public class NorthwindDomainService : DomainService
    {
        public IQueryable<OrdersAndOrderDetails> GetOrdersAndOrderDetails()
        {
            var rows = new List<OrdersAndOrderDetails>();
            // The config file must define a connection string named "Northwind", or the indexer
            // returns null and this line throws.
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString))
            using (var command = new NpgsqlCommand("SELECT OrderID, ProductID, CustomerID, OrderDate, UnitPrice, Quantity FROM OrdersAndOrderDetails", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column ordinals follow the SELECT list order. A NULL in any column makes
                        // its typed getter throw.
                        rows.Add(new OrdersAndOrderDetails
                        {
                            OrderID = reader.GetInt32(0),
                            ProductID = reader.GetInt32(1),
                            CustomerID = reader.GetString(2),
                            OrderDate = reader.GetDateTime(3),
                            UnitPrice = reader.GetDecimal(4),
                            Quantity = reader.GetInt16(5)
                        });
                    }
                }
            }
            // Every row is already in memory here, so any client filter or paging runs over this
            // list.
            return rows.AsQueryable();
        }
    }

    public class OrdersAndOrderDetails
    {
        /// <summary>
        /// OrderID and ProductID together form the entity key.
        /// </summary>
        [Key]
        public int OrderID { get; set; }

        [Key]
        public int ProductID { get; set; }

        public string CustomerID { get; set; }

        public DateTime OrderDate { get; set; }

        public decimal UnitPrice { get; set; }

        public short Quantity { get; set; }
    }
}
