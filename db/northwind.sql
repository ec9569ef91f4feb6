CREATE TABLE Orders (
    OrderID int NOT NULL PRIMARY KEY,
    CustomerID varchar(5) NOT NULL,
    OrderDate date NOT NULL
);

CREATE TABLE OrderDetails (
    OrderID int NOT NULL REFERENCES Orders,
    ProductID int NOT NULL,
    UnitPrice decimal(10, 2) NOT NULL,
    Quantity smallint NOT NULL,
    PRIMARY KEY (OrderID, ProductID)
);

CREATE VIEW OrdersAndOrderDetails AS
SELECT o.OrderID, d.ProductID, o.CustomerID, o.OrderDate, d.UnitPrice, d.Quantity
FROM Orders o JOIN OrderDetails d ON d.OrderID = o.OrderID;

INSERT INTO Orders VALUES (10248, 'VINET', '1996-07-04'), (10249, 'TOMSP', '1996-07-05');
INSERT INTO OrderDetails VALUES (10248, 11, 14.00, 12), (10248, 42, 9.80, 10), (10249, 14, 18.60, 9);
