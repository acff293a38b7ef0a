/*
 * Splits annual and quarterly SUTA wages into taxable and excess parts against a wage base, then
 * copies all six amounts into a DataRow; FillDataRow writes whatever the split last stored.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Syvetix
{
	public partial class MagDataSet : System.Data.DataSet
	{
		public partial class SutaWages
		{
			void CalculateTaxableWages()
			{
				// Wages from earlier quarters; a negative value means the quarter exceeds the
				// year, which is rejected.
				decimal annualCalculatedQuarters = annualSutaWages - quarterlySutaWages;
				if (annualCalculatedQuarters<0)
				{
					throw new ArithmeticException(string.Format("You are attempting to calculate Suta wages, but your AnnualSutaWages ({0}) are less than your QuarterlySutaWages ({1}), this cannot be.", annualSutaWages.ToString("c"), quarterlySutaWages.ToString()));
				}
				if (annualSutaWages>=sutaWageBase)
				{
					annualSutaExcess = annualSutaWages - sutaWageBase;
					annualSutaTaxable = sutaWageBase;
					// The base was already used up before this quarter, so all of this quarter is
					// excess.
					if (annualCalculatedQuarters >= sutaWageBase)
					{
						quarterlySutaExcess = quarterlySutaWages;
						quarterlySutaTaxable = 0;
					}
					else
					{
						// Example: base 7000, annual 8000, quarterly 3000 gives earlier quarters
						// 5000, excess 1000, taxable 2000.
						quarterlySutaExcess = (annualCalculatedQuarters+quarterlySutaWages) - sutaWageBase;
						quarterlySutaTaxable = quarterlySutaWages - quarterlySutaExcess;
					}
				}
				else
				{
					annualSutaTaxable = annualSutaWages;
					annualSutaExcess = 0;
					quarterlySutaTaxable = quarterlySutaWages;
					quarterlySutaExcess = 0;
				}
			}

			public void FillDataRow(DataRow dr)
			{
				dr["AnnualSutaWages"]=annualSutaWages;
				dr["AnnualTaxableWages"]=annualSutaTaxable;
				dr["AnnualSutaExcessWages"]=annualSutaExcess;
				dr["QuarterlySutaWages"]=quarterlySutaWages;
				dr["QuarterlyTaxableWages"]=quarterlySutaTaxable;
				dr["QuarterlySutaExcessWages"]=quarterlySutaExcess;
			}
		}
	}
}
