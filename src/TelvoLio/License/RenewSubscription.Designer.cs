using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Mail;
using System.Runtime.Versioning;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Web;
using Dapper;
using TelvoLio.Models;
using TelvoLio.Utility;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.AdvTree;
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;

namespace TelvoLio.License
{
	public partial class RenewSubscription : OfficeForm
	{
		private void ClearCardFields(object sender, EventArgs e)
		{
			Singletons.InstanceHolder0902.Call(cardCodeBox, "");
			Singletons.InstanceHolder1227.Call(cardCodeBox, (HorizontalAlignment)Singletons.IntConstants.GetFlag(48540));
			Singletons.InstanceHolder091.Call(cardCodeBox, Singletons.SingletonHolder0613.Invoke());
		}

		private void ClearEmail(object sender, EventArgs e)
		{
			Singletons.InstanceHolder0902.Call(emailBox, "");
		}

		private void CancelClick(object sender, EventArgs e)
		{
			Singletons.SingletonHolder0852.Invoke(Singletons.NoolHolder.Invoke());
		}

		private void CloseIfNotDisposing(object sender, EventArgs e)
		{
			if (!FormDisposing)
			{
				Singletons.SingletonHolder0852.Invoke(Singletons.NoolHolder.Invoke());
			}
		}

		private void SubmitPayment(object sender, EventArgs e)
		{
			if (!Singletons.InstanceHolder0724.Invoke(this))
			{
				return;
			}
			ANetApiResponse controllerResponse = ChargeCustomerCard(Singletons.StringResources.GetString(235223), Singletons.StringResources.GetString(235240), BuildCustomerInfo());
		}

		private void ApplyStyle(object sender, EventArgs e)
		{
			Singletons.SingletonHolder0662.Invoke(this);
		}

		private void SaveLicenseDetails(object sender, EventArgs e)
		{
			Singletons.Aspen.Call(license, Singletons.FormNameReader.Call(firstNameBox));
			Singletons.SelfHolder074.Call(license, Singletons.FormNameReader.Call(companyBox));
			Singletons.InstanceHolder1356.Call(license, Singletons.FormNameReader.Call(expiryBox));
			Singletons.InstanceHolder334.Call(license, Singletons.InstanceHolder1439.Invoke(Singletons.Holder120.Call(amountUpDown)));
			Singletons.InstanceHolder1407.Call(license);
			Singletons.InstanceHolder1294.Invoke(Singletons.IntConstants.GetFlag(48544) != 0);
			Singletons.SingletonHolder0662.Invoke(this);
		}

		private Customer_Info BuildCustomerInfo()
		{
			Store_Model store;
			Customer_Info result = Singletons.SingletonHolder0505.Invoke();
			Singletons.Lantana.Call(result, Singletons.SelfHolder011.Call(cardNumberBox));
			Singletons.InstanceHolder136.Call(result, Singletons.SelfHolder045.Invoke(Singletons.SingletonHolder0975.Invoke(Singletons.StringResources.GetString(111519), Singletons.SingletonHolder1205.Call(expiryMonthCombo), Singletons.SingletonHolder0232.Call(cardTypeBox)), Array.Empty<object>()));
			Singletons.CardCodeHolder.Call(result, Singletons.SelfHolder011.Call(cardCodeBox));
			Singletons.InstanceHolder1079.Call(result, Singletons.Holder067.Call(Singletons.FormNameReader.Call(cityNameBox)));
			Singletons.InstanceHolder674.Call(result, Singletons.Holder067.Call(Singletons.FormNameReader.Call(firstNameBox)));
			Singletons.StaticHolder062.Call(result, Singletons.Holder067.Call(Singletons.FormNameReader.Call(emailBox2)));
			Singletons.InstanceHolder1116.Call(result, Singletons.StaticHolder013.Call(Singletons.SingletonHolder1205.Call(cityCombo)));
			Singletons.Mallow.Call(result, Singletons.StaticHolder013.Call(Singletons.SingletonHolder1205.Call(countryCombo)));
			Singletons.SharedInstanceHolder70.Call(result, Singletons.FormNameReader.Call(emailBox));
			Singletons.SingletonHolder1263.Call(result, Singletons.StringResources.GetString(9701));
			Singletons.InstanceHolder1438.Call(result, string.Empty);
			Singletons.InstanceHolder964.Call(result, Singletons.Holder067.Call(Singletons.FormNameReader.Call(companyBox)));
			Singletons.SingletonHolder1435.Call(result, amount);
			DataAccess dbOdbc = Singletons.DataAccessFactory.Invoke();
			try
			{
				store = Singletons.InstanceHolder1307.Call(dbOdbc);
				if (Singletons.SingletonHolder0036.Invoke(Singletons.Oleander.Call(store)))
				{
					if (Singletons.StringEquality.Invoke(Singletons.Holder067.Call(Singletons.FormNameReader.Call(companyBox)), Singletons.StringResources.GetString(234368)))
					{
						Singletons.SingletonHolder0745.Call(store, Singletons.InstanceHolder1358.Call(result));
						Singletons.InstanceHolder0104.Call(dbOdbc, Singletons.StoreAddressReader.Call(store), Singletons.Oleander.Call(store), Singletons.Holder008.Call(store));
					}
				}
			}
			finally
			{
				if (dbOdbc is object)
				{
					Singletons.InstanceHolder0915.Call(dbOdbc);
				}
			}
			try
			{
				if (!Singletons.SingletonHolder0036.Invoke(Singletons.InstanceHolder0256.Call(store)))
				{
					Singletons.ErrorReporter reporter = new Singletons.ErrorReporter();
					try
					{
						reporter.Report(Singletons.StringResources.GetString(235273), Singletons.IntConstants.GetFlag(48548), Singletons.IntConstants.GetFlag(48552), Singletons.ReportValues.Invoke()[Singletons.IntConstants.GetFlag(48556)], Singletons.ReportValues.Invoke()[Singletons.IntConstants.GetFlag(48560)], Singletons.ReportValues.Invoke()[Singletons.IntConstants.GetFlag(48564)], "", "");
					}
					finally
					{
						if (reporter is object)
						{
							Singletons.InstanceHolder0915.Call(reporter);
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

		private void ResetFields()
		{
			Singletons.InstanceHolder0902.Call(cardNumberBox, "");
			Singletons.InstanceHolder0902.Call(cardCodeBox, "");
			Singletons.InstanceHolder0952.Call(expiryMonthCombo, Singletons.IntConstants.GetFlag(48568));
			Singletons.InstanceHolder0902.Call(expiryMonthCombo, "");
			Singletons.InstanceHolder0952.Call(cardTypeBox, Singletons.IntConstants.GetFlag(48572));
			Singletons.InstanceHolder0902.Call(cardTypeBox, "");
			Singletons.InstanceHolder0902.Call(cityNameBox, "");
			Singletons.InstanceHolder0902.Call(emailBox2, "");
			Singletons.InstanceHolder0952.Call(countryCombo, Singletons.IntConstants.GetFlag(48576));
			Singletons.InstanceHolder0902.Call(countryCombo, "");
			Singletons.InstanceHolder0952.Call(cityCombo, Singletons.IntConstants.GetFlag(48580));
			Singletons.InstanceHolder0902.Call(cityCombo, "");
			Singletons.InstanceHolder0902.Call(emailBox, "");
			Singletons.MirePoolHolder.Call(reflectionImage2, Singletons.InstanceHolder0065.Invoke());
			Singletons.SingletonHolder123.Call(reflectionImage2, Singletons.IntConstants.GetFlag(48584) != 0);
		}
	}
}
