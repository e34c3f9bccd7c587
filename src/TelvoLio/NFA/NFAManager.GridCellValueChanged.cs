using App.Singletons;

namespace TelvoLio.NFA
{
    partial class NFAManager
    {
        private void GridCellValueChanged(object sender, DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs e)
        {
            SingletonHolder070.Invoke(SingletonHolder0512.Invoke(EventArgsCellReader.Invoke(e)), Constants.Get(16348) != 0);
            FirstCount = SingletonHolder1173.Invoke(EventArgsCellReader.Invoke(e));
            SecondCount = SingletonHolder0803.Invoke(EventArgsCellReader.Invoke(e));
            System.Data.DataTable table = CommandBuilder.Invoke(database, ResourceStrings.Get(45380), Constants.Get(16352), Constants.Get(16356), "", "", "", Constants.Get(16360) != 0);
            System.Data.DataRow newRow = SingletonHolder020.Invoke(table);

            var gridRow = SingletonHolder0512.Invoke(EventArgsCellReader.Invoke(e));
            var indexField = ResourceStrings.Get(2219);
            SingletonHolder1182.Invoke(newRow, indexField, (int)SingletonHolder0312.Invoke(SingletonHolder065.Invoke(Marker122.Invoke(gridRow, indexField))));

            int[] fieldKeys = { 24843, 23300, 23692, 23715, 23732, 23751, 23766, 23779, 23794 };
            foreach (int key in fieldKeys)
            {
                var field = ResourceStrings.Get(key);
                SingletonHolder1182.Invoke(newRow, field, SingletonHolder1013.Invoke(SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder065.Invoke(Marker122.Invoke(gridRow, field)))))));
            }

            SingletonHolder064.Invoke(TableRows.Invoke(table), newRow);
            SingletonHolder0033.Invoke(database, table);

            foreach (int key in fieldKeys)
            {
                var field = ResourceStrings.Get(key);
                SingletonHolder016.Invoke(SingletonHolder065.Invoke(Marker122.Invoke(gridRow, field)), SingletonHolder1013.Invoke(SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder065.Invoke(Marker122.Invoke(gridRow, field)))))));
            }
        }
    }
}
