/*
 * Numbers payroll account types from 1, each later member one higher, so WorkersCompTaxPayable is
 * 14.
 */
namespace Syvetix.GPUtils
{
	public enum PayrollAccountTypes
	{
		GrossPay = 1, FederalTaxWithheld, StateTaxWithheld, LocalTaxWithheld, DeductionWithholding,
		EmployersTaxExpense, BenefitsExpense, BenefitsPayable, TaxableBenefitsExpense, TaxableBenefitsPayable, SUTAPayable, FUTAPayable, WorkersCompTaxExpense, WorkersCompTaxPayable
	}

}
