using System.Data;
using DevComponents.DotNetBar;
using App.Singletons;


namespace TelvoLio.NFA
{
	public partial class NFAManager : OfficeForm
	{
		private void LoadReportFields()
		{
			DataTable dataTable = CommandBuilder.Invoke(this.database, ResourceStrings.Get(33107), SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(this.summaryGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(this.summaryGrid)))), Constants.Value(15492)))), Constants.Value(15496), "", "", "", Constants.Value(15500) != 0);
			string text = Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15504)), ResourceStrings.Get(33204)));
			char[] array = new char[Constants.Value(15508)];
			array[Constants.Value(15512)] = (char)Constants.Value(15516);
			string[] array2 = SingletonHolder037.Invoke(text, array);
			TextSetter.Invoke(this.ReferenceBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15520)), ResourceStrings.Get(2960))));
			TextSetter.Invoke(this.SixthCodeBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15524)), ResourceStrings.Get(1238))));
			TextSetter.Invoke(this.DateBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15528)), ResourceStrings.Get(33233))));
			TextSetter.Invoke(this.CodeBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15532)), ResourceStrings.Get(1253))));
			TextSetter.Invoke(this.OwnerBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15536)), ResourceStrings.Get(1262))));
			TextSetter.Invoke(this.SecondCodeBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15540)), ResourceStrings.Get(1273))));
			TextSetter.Invoke(this.FirstCodeBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15544)), ResourceStrings.Get(33248))));
			TextSetter.Invoke(this.NinthCodeBox, Marker055.Invoke(SingletonHolder114.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Value(15548)), ResourceStrings.Get(33259))));
			TextSetter.Invoke(this.EighthCodeBox, array2[Constants.Value(15552)]);
		}

		private void LoadCatalog()
		{
			string b = ResourceStrings.Get(33278);
			this.CatalogTable = CommandBuilder.Invoke(this.database, b, Constants.Value(15556), Constants.Value(15560), "", "", "", Constants.Value(15564) != 0);
			SingletonHolder0492.Invoke(this.CatalogTable, ResourceStrings.Get(33080));
			SingletonHolder1002.Invoke(SingletonHolder0322.Invoke(this.CatalogGrid), this.CatalogTable);
		}

		private void LoadLookup(string ids)
		{
			try
			{
				SingletonHolder1453.Invoke(TableRows.Invoke(this.FifthTable));
				SingletonHolder1453.Invoke(TableRows.Invoke(this.LookupResults));
			}
			catch
			{
			}
			string text = ids;
			char[] array = new char[Constants.Value(15568)];
			array[Constants.Value(15572)] = (char)Constants.Value(15576);
			string[] array2 = SingletonHolder037.Invoke(text, array);
			if (array2.Length == 0)
			{
				return;
			}
			if (SingletonHolder128.Call())
			{
				string b = ResourceStrings.Get(34876);
				this.FifthTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[Constants.Value(15580)]), Constants.Value(15584), "", "", "", Constants.Value(15588) != 0);
				if (array2.Length == Constants.Value(15592))
				{
					this.LookupResults = this.FifthTable;
				}
				else
				{
					this.LookupResults = this.FifthTable;
					for (int i = Constants.Value(15596); i < array2.Length; i += Constants.Value(15608))
					{
						b = ResourceStrings.Get(36874);
						this.FifthTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[i]), Constants.Value(15600), "", "", "", Constants.Value(15604) != 0);
						TableCombiner.Invoke(this.LookupResults, this.FifthTable);
					}
				}
			}
			else
			{
				string b = ResourceStrings.Get(38976);
				this.FifthTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[Constants.Value(15612)]), Constants.Value(15616), "", "", "", Constants.Value(15620) != 0);
				if (array2.Length == Constants.Value(15624))
				{
					this.LookupResults = this.FifthTable;
				}
				else
				{
					this.LookupResults = this.FifthTable;
					for (int i = Constants.Value(15628); i < array2.Length; i += Constants.Value(15640))
					{
						b = ResourceStrings.Get(40362);
						this.FifthTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[i]), Constants.Value(15632), "", "", "", Constants.Value(15636) != 0);
						TableCombiner.Invoke(this.LookupResults, this.FifthTable);
					}
				}
			}
			if (RowCounter.Invoke(TableRows.Invoke(this.LookupResults)) > Constants.Value(15644))
			{
				SingletonHolder1002.Invoke(SingletonHolder0322.Invoke(this.DetailGrid), this.LookupResults);
			}
		}

		private void LoadItems(string ids)
		{
			try
			{
				SingletonHolder1453.Invoke(TableRows.Invoke(this.ItemTable));
				SingletonHolder1453.Invoke(TableRows.Invoke(this.EighthTable));
			}
			catch
			{
			}
			string text = ids;
			char[] array = new char[Constants.Value(15648)];
			array[Constants.Value(15652)] = (char)Constants.Value(15656);
			string[] array2 = SingletonHolder037.Invoke(text, array);
			if (array2.Length == 0)
			{
				return;
			}
			string b = ResourceStrings.Get(38976);
			this.ItemTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[Constants.Value(15660)]), Constants.Value(15664), "", "", "", Constants.Value(15668) != 0);
			if (array2.Length == Constants.Value(15672))
			{
				this.EighthTable = this.ItemTable;
			}
			else
			{
				this.EighthTable = this.ItemTable;
				for (int i = Constants.Value(15676); i < array2.Length; i += Constants.Value(15688))
				{
					b = ResourceStrings.Get(40362);
					this.ItemTable = CommandBuilder.Invoke(this.database, b, Marker132.Call(array2[i]), Constants.Value(15680), "", "", "", Constants.Value(15684) != 0);
					TableCombiner.Invoke(this.EighthTable, this.ItemTable);
				}
			}
			if (RowCounter.Invoke(TableRows.Invoke(this.EighthTable)) > Constants.Value(15692))
			{
				SingletonHolder1002.Invoke(SingletonHolder0322.Invoke(this.ItemGrid), this.EighthTable);
			}
		}

		private void LoadSummary()
		{
			string b = ResourceStrings.Get(41852);
			this.FourthTable = CommandBuilder.Invoke(this.database, b, this.recordId, Constants.Value(15696), "", "", "", Constants.Value(15700) != 0);
			SingletonHolder1002.Invoke(SingletonHolder0322.Invoke(this.SummaryGrid), this.FourthTable);
		}
	}
}
