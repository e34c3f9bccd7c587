/*
 * A reference-list field whose AddChild wraps each incoming string in a new SalesOrderLine and
 * adds it to Children.
 */
using evdefen.api;
using System;
namespace QuickBooksConnector {
    internal sealed class TxnIdCollection: RefItemListField {
        internal TxnIdCollection(Object a,string i,string j,string n,string z,int ad,int ag,
            int ai) : base(a,i,j,n,z,ad,ag,ai)
        {
        }
        public override void AddChild(string a)
        {
            this.Children.Add(new SalesOrderLine(a));
        }
    }
}
