/*
 * Moves values in Vendor1099Info rows out of numbered Box columns into named columns, reads the
 * submitter's reporting date from CompanyInfoTable, and defines a SutaWages value holder.
 * Copy1099InfoFromBoxesToNewColumns visits each row and picks a box-to-column map by the row's
 * Type text. It fills only named columns that are still empty, then can blank every Box column on
 * the row. ReporingDate is a read-only lookup that falls back to DateTime.MinValue. SutaWages gets
 * its inputs through a constructor, calls CalculateTaxableWages, and exposes values only through
 * getters.
 */
using System;
using System.Linq;
using System.Data;

namespace Syvetix
{
    public partial class MagDataSet : DataSet
    {
        /// <summary>
        /// Rewrites rows in place and returns nothing. A named column that already holds text wins
        /// over its box, so running this twice gives the same result. With deletePriorValues false
        /// the Box columns keep their values, so a later run can still copy them. The table's own
        /// change tracking records the edits; nothing here accepts or rejects changes.
        /// </summary>
        public void Copy1099InfoFromBoxesToNewColumns(bool deletePriorValues = true)
        {
            // Each row is handled on its own, with no state shared between rows. Rows of different
            // Type can map the same box number to different named columns, so the Type branch must
            // be chosen before any copy.
            foreach (DataRow dr in Vendor1099Info.Rows)
            {
                // A DataRow indexer gives DBNull for an unset cell, and DBNull.ToString() is an
                // empty string. A row with no Type therefore reaches the branches with type "",
                // matches none of them, and is also absent from the clear list below, so it is
                // left unchanged.
                if (dr["Type"] != null)
                {
                    // The match below is exact and case-sensitive, because string == is an ordinal
                    // comparison. A Type of "misc" or " MISC" falls through every branch and its
                    // boxes are not cleared.
                    string type = dr["Type"].ToString();
                    // Every assignment in these branches uses one rule: keep the named column if
                    // its text is non-empty, or else take the box value as it stands. The box
                    // value is used as-is, even when it is itself empty. Example: Rents empty and
                    // Box1 = 1200 gives Rents = 1200. Rents = 500 and Box1 = 1200 keeps 500, and
                    // Box1 is dropped if the clear step runs.
                    if (type == "MISC")
                    {
                        // Only the named column's emptiness is tested, never the box's. An empty
                        // Rents with an empty Box1 stays empty, because it takes the empty box
                        // value.
                        dr["Rents"] = dr["Rents"] == null || dr["Rents"].ToString() == string.Empty ? dr["Box1"] : dr["Rents"];
                        dr["Royalties"] = dr["Royalties"] == null || dr["Royalties"].ToString() == string.Empty ? dr["Box2"] : dr["Royalties"];
                        dr["OtherIncome"] = dr["OtherIncome"] == null || dr["OtherIncome"].ToString() == string.Empty ? dr["Box3"] : dr["OtherIncome"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box4"] : dr["FederalIncomeTaxWithheld"];
                        dr["FishingBoatProceeds"] = dr["FishingBoatProceeds"] == null || dr["FishingBoatProceeds"].ToString() == string.Empty ? dr["Box5"] : dr["FishingBoatProceeds"];
                        dr["MedicalAndHealthCarePayments"] = dr["MedicalAndHealthCarePayments"] == null || dr["MedicalAndHealthCarePayments"].ToString() == string.Empty ? dr["Box6"] : dr["MedicalAndHealthCarePayments"];
                        dr["NonEmployeeCompensation"] = dr["NonEmployeeCompensation"] == null || dr["NonEmployeeCompensation"].ToString() == string.Empty ? dr["Box7"] : dr["NonEmployeeCompensation"];
                        dr["SubstitutePaymentsInLieuOfDividends"] = dr["SubstitutePaymentsInLieuOfDividends"] == null || dr["SubstitutePaymentsInLieuOfDividends"].ToString() == string.Empty ? dr["Box8"] : dr["SubstitutePaymentsInLieuOfDividends"];
                        dr["DirectSalesIndicator"] = dr["DirectSalesIndicator"] == null || dr["DirectSalesIndicator"].ToString() == string.Empty ? dr["Box9"] : dr["DirectSalesIndicator"];
                        dr["CropInsuranceProceeds"] = dr["CropInsuranceProceeds"] == null || dr["CropInsuranceProceeds"].ToString() == string.Empty ? dr["Box10"] : dr["CropInsuranceProceeds"];
                        // MISC has no mapping for Box11 or Box12. The clear step below still
                        // blanks those columns when deletePriorValues is true, because it clears
                        // every Box column on the row and not only the ones copied here.
                        dr["ExcessGoldenParachutePayments"] = dr["ExcessGoldenParachutePayments"] == null || dr["ExcessGoldenParachutePayments"].ToString() == string.Empty ? dr["Box13"] : dr["ExcessGoldenParachutePayments"];
                        dr["GrossProceedsPaidToAttorney"] = dr["GrossProceedsPaidToAttorney"] == null || dr["GrossProceedsPaidToAttorney"].ToString() == string.Empty ? dr["Box14"] : dr["GrossProceedsPaidToAttorney"];
                        dr["Section409ADeferrals"] = dr["Section409ADeferrals"] == null || dr["Section409ADeferrals"].ToString() == string.Empty ? dr["Box15a"] : dr["Section409ADeferrals"];
                        dr["Section409AIncome"] = dr["Section409AIncome"] == null || dr["Section409AIncome"].ToString() == string.Empty ? dr["Box15b"] : dr["Section409AIncome"];
                        // StateTaxWithheld, StatePayerNumber and FederalIncomeTaxWithheld are
                        // shared by several types but come from different boxes. StateTaxWithheld,
                        // for example, comes from Box16 here, Box14 for DIV, Box13 for INT, Box12
                        // for R and Box10 for OID. Check the branch for the row's own type before
                        // you change one of these.
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box16"] : dr["StateTaxWithheld"];
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box17"] : dr["StatePayerNumber"];
                        dr["StateIncome"] = dr["StateIncome"] == null || dr["StateIncome"].ToString() == string.Empty ? dr["Box18"] : dr["StateIncome"];
                    }
                    else if (type == "DIV")
                    {
                        // DIV uses lettered sub-boxes (Box1a, Box1b, Box2a to Box2d), so the Box
                        // columns in the table include these suffixed names as well as plain
                        // numbers.
                        dr["OrdinaryDividends"] = dr["OrdinaryDividends"] == null || dr["OrdinaryDividends"].ToString() == string.Empty ? dr["Box1a"] : dr["OrdinaryDividends"];
                        dr["QualifiedDividends"] = dr["QualifiedDividends"] == null || dr["QualifiedDividends"].ToString() == string.Empty ? dr["Box1b"] : dr["QualifiedDividends"];
                        dr["CapitalGainDistribution"] = dr["CapitalGainDistribution"] == null || dr["CapitalGainDistribution"].ToString() == string.Empty ? dr["Box2a"] : dr["CapitalGainDistribution"];
                        dr["UnrecapturedSection1250Gain"] = dr["UnrecapturedSection1250Gain"] == null || dr["UnrecapturedSection1250Gain"].ToString() == string.Empty ? dr["Box2b"] : dr["UnrecapturedSection1250Gain"];
                        dr["Section1202Gain"] = dr["Section1202Gain"] == null || dr["Section1202Gain"].ToString() == string.Empty ? dr["Box2c"] : dr["Section1202Gain"];
                        dr["CollectiblesGain"] = dr["CollectiblesGain"] == null || dr["CollectiblesGain"].ToString() == string.Empty ? dr["Box2d"] : dr["CollectiblesGain"];
                        dr["NondividendDistributions"] = dr["NondividendDistributions"] == null || dr["NondividendDistributions"].ToString() == string.Empty ? dr["Box3"] : dr["NondividendDistributions"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box4"] : dr["FederalIncomeTaxWithheld"];
                        dr["InvestmentExpenses"] = dr["InvestmentExpenses"] == null || dr["InvestmentExpenses"].ToString() == string.Empty ? dr["Box5"] : dr["InvestmentExpenses"];
                        dr["ForeignTaxPaid"] = dr["ForeignTaxPaid"] == null || dr["ForeignTaxPaid"].ToString() == string.Empty ? dr["Box6"] : dr["ForeignTaxPaid"];
                        dr["ForeignCountry"] = dr["ForeignCountry"] == null || dr["ForeignCountry"].ToString() == string.Empty ? dr["Box7"] : dr["ForeignCountry"];
                        dr["CashLiquidationDistributions"] = dr["CashLiquidationDistributions"] == null || dr["CashLiquidationDistributions"].ToString() == string.Empty ? dr["Box8"] : dr["CashLiquidationDistributions"];
                        dr["NonCashLiquidationDistributions"] = dr["NonCashLiquidationDistributions"] == null || dr["NonCashLiquidationDistributions"].ToString() == string.Empty ? dr["Box9"] : dr["NonCashLiquidationDistributions"];
                        dr["TaxExemptInterest"] = dr["TaxExemptInterest"] == null || dr["TaxExemptInterest"].ToString() == string.Empty ? dr["Box10"] : dr["TaxExemptInterest"];
                        dr["SpecifiedPrivateBondInterest"] = dr["SpecifiedPrivateBondInterest"] == null || dr["SpecifiedPrivateBondInterest"].ToString() == string.Empty ? dr["Box11"] : dr["SpecifiedPrivateBondInterest"];
                        // For DIV the state payer number comes before the state tax in box order
                        // (Box13, then Box14). INT below follows the same order with Box12 and
                        // Box13.
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box13"] : dr["StatePayerNumber"];
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box14"] : dr["StateTaxWithheld"];
                    }
                    else if (type == "INT")
                    {
                        // INT skips Box11, and CUSIPNumber is taken from Box10.
                        dr["InterestIncome"] = dr["InterestIncome"] == null || dr["InterestIncome"].ToString() == string.Empty ? dr["Box1"] : dr["InterestIncome"];
                        dr["EarlyWithdrawalPenalty"] = dr["EarlyWithdrawalPenalty"] == null || dr["EarlyWithdrawalPenalty"].ToString() == string.Empty ? dr["Box2"] : dr["EarlyWithdrawalPenalty"];
                        dr["InterestOnBonds"] = dr["InterestOnBonds"] == null || dr["InterestOnBonds"].ToString() == string.Empty ? dr["Box3"] : dr["InterestOnBonds"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box4"] : dr["FederalIncomeTaxWithheld"];
                        dr["InvestmentExpenses"] = dr["InvestmentExpenses"] == null || dr["InvestmentExpenses"].ToString() == string.Empty ? dr["Box5"] : dr["InvestmentExpenses"];
                        dr["ForeignTaxPaid"] = dr["ForeignTaxPaid"] == null || dr["ForeignTaxPaid"].ToString() == string.Empty ? dr["Box6"] : dr["ForeignTaxPaid"];
                        dr["ForeignCountry"] = dr["ForeignCountry"] == null || dr["ForeignCountry"].ToString() == string.Empty ? dr["Box7"] : dr["ForeignCountry"];
                        dr["TaxExemptInterest"] = dr["TaxExemptInterest"] == null || dr["TaxExemptInterest"].ToString() == string.Empty ? dr["Box8"] : dr["TaxExemptInterest"];
                        dr["SpecifiedPrivateBondInterest"] = dr["SpecifiedPrivateBondInterest"] == null || dr["SpecifiedPrivateBondInterest"].ToString() == string.Empty ? dr["Box9"] : dr["SpecifiedPrivateBondInterest"];
                        dr["CUSIPNumber"] = dr["CUSIPNumber"] == null || dr["CUSIPNumber"].ToString() == string.Empty ? dr["Box10"] : dr["CUSIPNumber"];
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box12"] : dr["StatePayerNumber"];
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box13"] : dr["StateTaxWithheld"];
                    }
                    else if (type == "W-2G")
                    {
                        // W-2G fills text and date fields such as TypeOfWager and DateWon as well
                        // as amounts. The copy passes box objects through untouched, so each named
                        // column must accept whatever type its box column holds.
                        dr["GrossWinnings"] = dr["GrossWinnings"] == null || dr["GrossWinnings"].ToString() == string.Empty ? dr["Box1"] : dr["GrossWinnings"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box2"] : dr["FederalIncomeTaxWithheld"];
                        dr["TypeOfWager"] = dr["TypeOfWager"] == null || dr["TypeOfWager"].ToString() == string.Empty ? dr["Box3"] : dr["TypeOfWager"];
                        dr["DateWon"] = dr["DateWon"] == null || dr["DateWon"].ToString() == string.Empty ? dr["Box4"] : dr["DateWon"];
                        dr["Transaction"] = dr["Transaction"] == null || dr["Transaction"].ToString() == string.Empty ? dr["Box5"] : dr["Transaction"];
                        dr["Race"] = dr["Race"] == null || dr["Race"].ToString() == string.Empty ? dr["Box6"] : dr["Race"];
                        dr["WinningsFromIdenticalWagers"] = dr["WinningsFromIdenticalWagers"] == null || dr["WinningsFromIdenticalWagers"].ToString() == string.Empty ? dr["Box7"] : dr["WinningsFromIdenticalWagers"];
                        dr["Cashier"] = dr["Cashier"] == null || dr["Cashier"].ToString() == string.Empty ? dr["Box8"] : dr["Cashier"];
                        // Box9 is not mapped for W-2G. Window is taken from Box10.
                        dr["Window"] = dr["Window"] == null || dr["Window"].ToString() == string.Empty ? dr["Box10"] : dr["Window"];
                        dr["FirstID"] = dr["FirstID"] == null || dr["FirstID"].ToString() == string.Empty ? dr["Box11"] : dr["FirstID"];
                        dr["SecondID"] = dr["SecondID"] == null || dr["SecondID"].ToString() == string.Empty ? dr["Box12"] : dr["SecondID"];
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box13"] : dr["StatePayerNumber"];
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box14"] : dr["StateTaxWithheld"];
                    }
                    else if (type == "R")
                    {
                        // R mixes plain and lettered boxes (Box2a to Box2c, Box7b, Box8b, Box9a,
                        // Box9b) and has no mapping for Box4.
                        dr["GrossDistribution"] = dr["GrossDistribution"] == null || dr["GrossDistribution"].ToString() == string.Empty ? dr["Box1"] : dr["GrossDistribution"];
                        dr["TaxableAmount"] = dr["TaxableAmount"] == null || dr["TaxableAmount"].ToString() == string.Empty ? dr["Box2a"] : dr["TaxableAmount"];
                        dr["TaxableAmountNotDeterminedIndicator"] = dr["TaxableAmountNotDeterminedIndicator"] == null || dr["TaxableAmountNotDeterminedIndicator"].ToString() == string.Empty ? dr["Box2b"] : dr["TaxableAmountNotDeterminedIndicator"];
                        dr["TotalDistributionIndicator"] = dr["TotalDistributionIndicator"] == null || dr["TotalDistributionIndicator"].ToString() == string.Empty ? dr["Box2c"] : dr["TotalDistributionIndicator"];
                        dr["CapitalGain"] = dr["CapitalGain"] == null || dr["CapitalGain"].ToString() == string.Empty ? dr["Box3"] : dr["CapitalGain"];
                        dr["EmployeeContributions"] = dr["EmployeeContributions"] == null || dr["EmployeeContributions"].ToString() == string.Empty ? dr["Box5"] : dr["EmployeeContributions"];
                        dr["NetUnrealizedAppreciation"] = dr["NetUnrealizedAppreciation"] == null || dr["NetUnrealizedAppreciation"].ToString() == string.Empty ? dr["Box6"] : dr["NetUnrealizedAppreciation"];
                        // DistributionCodes and IraSepSimpleIndicator come from Box7 and Box7b.
                        // They are two separate columns, so each one is tested for emptiness on
                        // its own.
                        dr["DistributionCodes"] = dr["DistributionCodes"] == null || dr["DistributionCodes"].ToString() == string.Empty ? dr["Box7"] : dr["DistributionCodes"];
                        dr["IraSepSimpleIndicator"] = dr["IraSepSimpleIndicator"] == null || dr["IraSepSimpleIndicator"].ToString() == string.Empty ? dr["Box7b"] : dr["IraSepSimpleIndicator"];
                        dr["Other"] = dr["Other"] == null || dr["Other"].ToString() == string.Empty ? dr["Box8"] : dr["Other"];
                        dr["OtherPercentage"] = dr["OtherPercentage"] == null || dr["OtherPercentage"].ToString() == string.Empty ? dr["Box8b"] : dr["OtherPercentage"];
                        dr["PercentageOfTotalDistribution"] = dr["PercentageOfTotalDistribution"] == null || dr["PercentageOfTotalDistribution"].ToString() == string.Empty ? dr["Box9a"] : dr["PercentageOfTotalDistribution"];
                        dr["TotalEmployeeContributions"] = dr["TotalEmployeeContributions"] == null || dr["TotalEmployeeContributions"].ToString() == string.Empty ? dr["Box9b"] : dr["TotalEmployeeContributions"];
                        dr["AmountAllocableToIRR"] = dr["AmountAllocableToIRR"] == null || dr["AmountAllocableToIRR"].ToString() == string.Empty ? dr["Box10"] : dr["AmountAllocableToIRR"];
                        dr["FirstYearRothContribution"] = dr["FirstYearRothContribution"] == null || dr["FirstYearRothContribution"].ToString() == string.Empty ? dr["Box11"] : dr["FirstYearRothContribution"];
                        // Unlike MISC, R takes the state tax from the lower box number (Box12) and
                        // the payer number from Box13.
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box12"] : dr["StateTaxWithheld"];
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box13"] : dr["StatePayerNumber"];
                        dr["StateDistribution"] = dr["StateDistribution"] == null || dr["StateDistribution"].ToString() == string.Empty ? dr["Box14"] : dr["StateDistribution"];
                        dr["LocalTaxWithheld"] = dr["LocalTaxWithheld"] == null || dr["LocalTaxWithheld"].ToString() == string.Empty ? dr["Box15"] : dr["LocalTaxWithheld"];
                        dr["NameOfLocality"] = dr["NameOfLocality"] == null || dr["NameOfLocality"].ToString() == string.Empty ? dr["Box16"] : dr["NameOfLocality"];
                        dr["LocalDistribution"] = dr["LocalDistribution"] == null || dr["LocalDistribution"].ToString() == string.Empty ? dr["Box17"] : dr["LocalDistribution"];
                    }
                    else if (type == "S")
                    {
                        // S maps Box3, Box3b and Box3c, in that order, to three address lines. A
                        // plain Box3 column, not Box3a, feeds the first line.
                        dr["DateOfClosing"] = dr["DateOfClosing"] == null || dr["DateOfClosing"].ToString() == string.Empty ? dr["Box1"] : dr["DateOfClosing"];
                        dr["GrossProceeds"] = dr["GrossProceeds"] == null || dr["GrossProceeds"].ToString() == string.Empty ? dr["Box2"] : dr["GrossProceeds"];
                        dr["EstateAddress1"] = dr["EstateAddress1"] == null || dr["EstateAddress1"].ToString() == string.Empty ? dr["Box3"] : dr["EstateAddress1"];
                        dr["EstateAddress2"] = dr["EstateAddress2"] == null || dr["EstateAddress2"].ToString() == string.Empty ? dr["Box3b"] : dr["EstateAddress2"];
                        dr["EstateAddress3"] = dr["EstateAddress3"] == null || dr["EstateAddress3"].ToString() == string.Empty ? dr["Box3c"] : dr["EstateAddress3"];
                        dr["PropertyOrServicesIndicator"] = dr["PropertyOrServicesIndicator"] == null || dr["PropertyOrServicesIndicator"].ToString() == string.Empty ? dr["Box4"] : dr["PropertyOrServicesIndicator"];
                        dr["BuyersPartOfRealEstateTax"] = dr["BuyersPartOfRealEstateTax"] == null || dr["BuyersPartOfRealEstateTax"].ToString() == string.Empty ? dr["Box5"] : dr["BuyersPartOfRealEstateTax"];
                    }
                    else if (type == "K")
                    {
                        // K maps only Box1 and the four monthly boxes Box5a to Box5d. Any other K
                        // box is not copied, but it is still blanked by the clear step.
                        dr["GrossMerchantPayments"] = dr["GrossMerchantPayments"] == null || dr["GrossMerchantPayments"].ToString() == string.Empty ? dr["Box1"] : dr["GrossMerchantPayments"];
                        dr["JanuaryGrossPayments"] = dr["JanuaryGrossPayments"] == null || dr["JanuaryGrossPayments"].ToString() == string.Empty ? dr["Box5a"] : dr["JanuaryGrossPayments"];
                        dr["FebruaryGrossPayments"] = dr["FebruaryGrossPayments"] == null || dr["FebruaryGrossPayments"].ToString() == string.Empty ? dr["Box5b"] : dr["FebruaryGrossPayments"];
                        dr["MarchGrossPayments"] = dr["MarchGrossPayments"] == null || dr["MarchGrossPayments"].ToString() == string.Empty ? dr["Box5c"] : dr["MarchGrossPayments"];
                        dr["AprilGrossPayments"] = dr["AprilGrossPayments"] == null || dr["AprilGrossPayments"].ToString() == string.Empty ? dr["Box5d"] : dr["AprilGrossPayments"];
                    }
                    else if (type == "PATR")
                    {
                        // PATR maps Box1 through Box10 in order, one named column per box.
                        dr["PatronageDividends"] = dr["PatronageDividends"] == null || dr["PatronageDividends"].ToString() == string.Empty ? dr["Box1"] : dr["PatronageDividends"];
                        dr["NonPatronageDividends"] = dr["NonPatronageDividends"] == null || dr["NonPatronageDividends"].ToString() == string.Empty ? dr["Box2"] : dr["NonPatronageDividends"];
                        dr["PerUnitRetainAllocations"] = dr["PerUnitRetainAllocations"] == null || dr["PerUnitRetainAllocations"].ToString() == string.Empty ? dr["Box3"] : dr["PerUnitRetainAllocations"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box4"] : dr["FederalIncomeTaxWithheld"];
                        dr["RedemptionOfNonqualifiedNotices"] = dr["RedemptionOfNonqualifiedNotices"] == null || dr["RedemptionOfNonqualifiedNotices"].ToString() == string.Empty ? dr["Box5"] : dr["RedemptionOfNonqualifiedNotices"];
                        dr["DomesticProductionActivitiesDeduction"] = dr["DomesticProductionActivitiesDeduction"] == null || dr["DomesticProductionActivitiesDeduction"].ToString() == string.Empty ? dr["Box6"] : dr["DomesticProductionActivitiesDeduction"];
                        dr["InvestmentCredit"] = dr["InvestmentCredit"] == null || dr["InvestmentCredit"].ToString() == string.Empty ? dr["Box7"] : dr["InvestmentCredit"];
                        dr["WorkOpportunityCredit"] = dr["WorkOpportunityCredit"] == null || dr["WorkOpportunityCredit"].ToString() == string.Empty ? dr["Box8"] : dr["WorkOpportunityCredit"];
                        dr["PatronsAMTAdjustment"] = dr["PatronsAMTAdjustment"] == null || dr["PatronsAMTAdjustment"].ToString() == string.Empty ? dr["Box9"] : dr["PatronsAMTAdjustment"];
                        dr["OtherCreditsAndDeductions"] = dr["OtherCreditsAndDeductions"] == null || dr["OtherCreditsAndDeductions"].ToString() == string.Empty ? dr["Box10"] : dr["OtherCreditsAndDeductions"];
                    }
                    else if (type == "OID")
                    {
                        // OID has no mapping for Box5 or Box8. The state fields come from Box9 and
                        // Box10.
                        dr["OriginalIssueDiscountCurrentYear"] = dr["OriginalIssueDiscountCurrentYear"] == null || dr["OriginalIssueDiscountCurrentYear"].ToString() == string.Empty ? dr["Box1"] : dr["OriginalIssueDiscountCurrentYear"];
                        dr["OtherPeriodicInterest"] = dr["OtherPeriodicInterest"] == null || dr["OtherPeriodicInterest"].ToString() == string.Empty ? dr["Box2"] : dr["OtherPeriodicInterest"];
                        dr["EarlyWithdrawalPenalty"] = dr["EarlyWithdrawalPenalty"] == null || dr["EarlyWithdrawalPenalty"].ToString() == string.Empty ? dr["Box3"] : dr["EarlyWithdrawalPenalty"];
                        dr["FederalIncomeTaxWithheld"] = dr["FederalIncomeTaxWithheld"] == null || dr["FederalIncomeTaxWithheld"].ToString() == string.Empty ? dr["Box4"] : dr["FederalIncomeTaxWithheld"];
                        dr["OriginalIssueDiscount"] = dr["OriginalIssueDiscount"] == null || dr["OriginalIssueDiscount"].ToString() == string.Empty ? dr["Box6"] : dr["OriginalIssueDiscount"];
                        dr["InvestmentExpenses"] = dr["InvestmentExpenses"] == null || dr["InvestmentExpenses"].ToString() == string.Empty ? dr["Box7"] : dr["InvestmentExpenses"];
                        dr["StatePayerNumber"] = dr["StatePayerNumber"] == null || dr["StatePayerNumber"].ToString() == string.Empty ? dr["Box9"] : dr["StatePayerNumber"];
                        dr["StateTaxWithheld"] = dr["StateTaxWithheld"] == null || dr["StateTaxWithheld"].ToString() == string.Empty ? dr["Box10"] : dr["StateTaxWithheld"];
                    }
                    else if (type == "1098-C")
                    {
                        // 1098-C carries dates, text and indicators as well as amounts, all copied
                        // in the same way without any conversion.
                        dr["DateOfContribution"] = dr["DateOfContribution"] == null || dr["DateOfContribution"].ToString() == string.Empty ? dr["Box1"] : dr["DateOfContribution"];
                        dr["MakeModelYear"] = dr["MakeModelYear"] == null || dr["MakeModelYear"].ToString() == string.Empty ? dr["Box2"] : dr["MakeModelYear"];
                        dr["VehicleIdentificationNumber"] = dr["VehicleIdentificationNumber"] == null || dr["VehicleIdentificationNumber"].ToString() == string.Empty ? dr["Box3"] : dr["VehicleIdentificationNumber"];
                        dr["TransactionIndicator"] = dr["TransactionIndicator"] == null || dr["TransactionIndicator"].ToString() == string.Empty ? dr["Box4a"] : dr["TransactionIndicator"];
                        dr["DateOfVehicleSale"] = dr["DateOfVehicleSale"] == null || dr["DateOfVehicleSale"].ToString() == string.Empty ? dr["Box4b"] : dr["DateOfVehicleSale"];
                        dr["GrossProceedsFromSales"] = dr["GrossProceedsFromSales"] == null || dr["GrossProceedsFromSales"].ToString() == string.Empty ? dr["Box4c"] : dr["GrossProceedsFromSales"];
                        dr["TransferAfterImprovementsIndicator"] = dr["TransferAfterImprovementsIndicator"] == null || dr["TransferAfterImprovementsIndicator"].ToString() == string.Empty ? dr["Box5a"] : dr["TransferAfterImprovementsIndicator"];
                        dr["TransferBelowFairMarketValueIndicator"] = dr["TransferBelowFairMarketValueIndicator"] == null || dr["TransferBelowFairMarketValueIndicator"].ToString() == string.Empty ? dr["Box5b"] : dr["TransferBelowFairMarketValueIndicator"];
                        dr["VehicleDescription"] = dr["VehicleDescription"] == null || dr["VehicleDescription"].ToString() == string.Empty ? dr["Box5c"] : dr["VehicleDescription"];
                        dr["DoneeProvidedGoodsOrServicesIndicator"] = dr["DoneeProvidedGoodsOrServicesIndicator"] == null || dr["DoneeProvidedGoodsOrServicesIndicator"].ToString() == string.Empty ? dr["Box6a"] : dr["DoneeProvidedGoodsOrServicesIndicator"];
                        dr["ValueOfGoodsAndServiceProvided"] = dr["ValueOfGoodsAndServiceProvided"] == null || dr["ValueOfGoodsAndServiceProvided"].ToString() == string.Empty ? dr["Box6b"] : dr["ValueOfGoodsAndServiceProvided"];
                        dr["IntangibleReligiousBenefitsIndicator"] = dr["IntangibleReligiousBenefitsIndicator"] == null || dr["IntangibleReligiousBenefitsIndicator"].ToString() == string.Empty ? dr["Box6c"] : dr["IntangibleReligiousBenefitsIndicator"];
                        dr["Deduction500OrLessIndicator"] = dr["Deduction500OrLessIndicator"] == null || dr["Deduction500OrLessIndicator"].ToString() == string.Empty ? dr["Box7"] : dr["Deduction500OrLessIndicator"];
                    }
                    else if (type == "1098-E")
                    {
                        // 1098-E maps only Box1 and Box2.
                        dr["StudentLoanInterest"] = dr["StudentLoanInterest"] == null || dr["StudentLoanInterest"].ToString() == string.Empty ? dr["Box1"] : dr["StudentLoanInterest"];
                        dr["OriginationFeesIndicator"] = dr["OriginationFeesIndicator"] == null || dr["OriginationFeesIndicator"].ToString() == string.Empty ? dr["Box2"] : dr["OriginationFeesIndicator"];
                    }
                    else if (type == "1098-T")
                    {
                        // 1098-T maps Box1 through Box10 one to one.
                        dr["PaymentsReceivedForQualifiedTuition"] = dr["PaymentsReceivedForQualifiedTuition"] == null || dr["PaymentsReceivedForQualifiedTuition"].ToString() == string.Empty ? dr["Box1"] : dr["PaymentsReceivedForQualifiedTuition"];
                        dr["AmountsBilledForQualifiedTuitionAndExpenses"] = dr["AmountsBilledForQualifiedTuitionAndExpenses"] == null || dr["AmountsBilledForQualifiedTuitionAndExpenses"].ToString() == string.Empty ? dr["Box2"] : dr["AmountsBilledForQualifiedTuitionAndExpenses"];
                        dr["MethodOfReportingIndicator"] = dr["MethodOfReportingIndicator"] == null || dr["MethodOfReportingIndicator"].ToString() == string.Empty ? dr["Box3"] : dr["MethodOfReportingIndicator"];
                        dr["AdjustmentsMadeForPriorYear"] = dr["AdjustmentsMadeForPriorYear"] == null || dr["AdjustmentsMadeForPriorYear"].ToString() == string.Empty ? dr["Box4"] : dr["AdjustmentsMadeForPriorYear"];
                        dr["ScholarshipsOrGrants"] = dr["ScholarshipsOrGrants"] == null || dr["ScholarshipsOrGrants"].ToString() == string.Empty ? dr["Box5"] : dr["ScholarshipsOrGrants"];
                        dr["AdjustmentsToScholarshipsOrGrantsForPriorYear"] = dr["AdjustmentsToScholarshipsOrGrantsForPriorYear"] == null || dr["AdjustmentsToScholarshipsOrGrantsForPriorYear"].ToString() == string.Empty ? dr["Box6"] : dr["AdjustmentsToScholarshipsOrGrantsForPriorYear"];
                        dr["AcademicPeriodIndicator"] = dr["AcademicPeriodIndicator"] == null || dr["AcademicPeriodIndicator"].ToString() == string.Empty ? dr["Box7"] : dr["AcademicPeriodIndicator"];
                        dr["HalfTimeStudentIndicator"] = dr["HalfTimeStudentIndicator"] == null || dr["HalfTimeStudentIndicator"].ToString() == string.Empty ? dr["Box8"] : dr["HalfTimeStudentIndicator"];
                        dr["GraduateStudentIndicator"] = dr["GraduateStudentIndicator"] == null || dr["GraduateStudentIndicator"].ToString() == string.Empty ? dr["Box9"] : dr["GraduateStudentIndicator"];
                        dr["ReimbursementsOfQualifiedTuitionFromInsurance"] = dr["ReimbursementsOfQualifiedTuitionFromInsurance"] == null || dr["ReimbursementsOfQualifiedTuitionFromInsurance"].ToString() == string.Empty ? dr["Box10"] : dr["ReimbursementsOfQualifiedTuitionFromInsurance"];
                    }
                    // The clear step runs only after the branch above has copied its values, so
                    // boxes are read before they are blanked. The array must list the same Type
                    // strings as the branches above. A type added to the branches but not here
                    // would keep its boxes, and a type listed here but given no branch would lose
                    // them without any copy.
                    if (deletePriorValues && new[] { "MISC", "DIV", "INT", "W-2G", "R", "S", "K", "PATR", "OID", "1098-C", "1098-E", "1098-T" }.Contains(type))
                    {
                        // This loops over the columns of the row's own table, so it reaches every
                        // column with the Box prefix, not just those the chosen branch read.
                        foreach (DataColumn dc in dr.Table.Columns)
                        {
                            // The test is a case-sensitive prefix match. Any column whose name
                            // begins with "Box", whatever follows, is blanked.
                            if (dc.ColumnName.StartsWith("Box"))
                                dr[dc] = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only and computed again on each get. It returns DateTime.MinValue for every failure
        /// case, so callers test against MinValue rather than catching exceptions.
        /// </summary>
        public DateTime ReporingDate
        {
            get
            {
                // The filter is a DataTable.Select expression that compares IsSubmitter with the
                // text '1'. A zero, more than one match, or no match at all all lead to the
                // fallback below.
                DataRow[] submitters = CompanyInfoTable.Select("IsSubmitter = '1'");
                // It needs exactly one submitter row. No submitters or two or more both give
                // MinValue instead of picking a row. An unset ReportingDate, seen as DBNull, also
                // returns MinValue.
                if (submitters.Length != 1 || submitters[0]["ReportingDate"] == null
                    || submitters[0]["ReportingDate"] == DBNull.Value)
                    return DateTime.MinValue;

                // When TryParse fails it sets the out value to default(DateTime), which equals
                // DateTime.MinValue. Unparseable text thus gives the same result as the cases
                // above.
                DateTime repdate = DateTime.MinValue;
                // The value goes through ToString() before parsing. A DateTime cell is turned into
                // text and parsed back using the current culture, so the result depends on that
                // culture's date format.
                DateTime.TryParse(submitters[0]["ReportingDate"].ToString(), out repdate);
                return repdate;
            }
        }

        public partial class SutaWages
        {
            /// <summary>
            /// SutaWages is nested in MagDataSet and declared partial. These fields are set only in
            /// the constructors and in code they call, and the class exposes no setters, so a value
            /// does not change after it is built.
            /// </summary>
            private decimal sutaWageBase;
            private decimal annualSutaWages;
            private decimal annualSutaTaxable;
            /// <summary>
            /// Neither constructor here assigns the two Excess fields. Their getters return
            /// whatever the fields hold once CalculateTaxableWages has run, which is zero if
            /// nothing sets them.
            /// </summary>
            private decimal annualSutaExcess;
            private decimal quarterlySutaWages;
            private decimal quarterlySutaTaxable;
            private decimal quarterlySutaExcess;

            /// <summary>
            /// Private, so callers must go through one of the two constructors, which always run
            /// CalculateTaxableWages.
            /// </summary>
            private SutaWages() { }
    
            /// <summary>
            /// The wage base comes from the caller, not from the row. Only the four wage figures
            /// are read from dr, by fixed column names.
            /// </summary>
            public SutaWages(decimal sutawagebase, DataRow dr)
            {
                sutaWageBase = sutawagebase;
                // DBNull or empty text becomes 0. Any other text goes to decimal.Parse with the
                // current culture, which throws FormatException for non-numeric text. Example:
                // "1500.25" parses to 1500.25 in a culture whose decimal separator is a period.
                // Note that the AnnualTaxableWages column fills annualSutaTaxable.
                annualSutaWages = dr["AnnualSutaWages"] == DBNull.Value || dr["AnnualSutaWages"].ToString() == "" ? 0 : decimal.Parse(dr["AnnualSutaWages"].ToString());
                annualSutaTaxable = dr["AnnualTaxableWages"] == DBNull.Value || dr["AnnualTaxableWages"].ToString() == "" ? 0 : decimal.Parse(dr["AnnualTaxableWages"].ToString());
                quarterlySutaWages = dr["QuarterlySutaWages"] == DBNull.Value || dr["QuarterlySutaWages"].ToString() == "" ? 0 : decimal.Parse(dr["QuarterlySutaWages"].ToString());
                quarterlySutaTaxable = dr["QuarterlyTaxableWages"] == DBNull.Value || dr["QuarterlyTaxableWages"].ToString() == "" ? 0 : decimal.Parse(dr["QuarterlyTaxableWages"].ToString());
                // This is called last, after all four figures are read, so it sees every input.
                // Move it above an assignment and it would read that field's default of 0.
                CalculateTaxableWages();
            }

            /// <summary>
            /// This constructor takes the same inputs as plain decimals, with no parsing or null
            /// handling. It ends with the same call, made for the same ordering reason.
            /// </summary>
            public SutaWages(decimal sutawagebase, decimal annualsutawages, decimal annualsutataxable, decimal quarterlysutawages, decimal quarterlysutataxable)
            {
                sutaWageBase = sutawagebase;
                annualSutaWages = annualsutawages;
                annualSutaTaxable = annualsutataxable;
                quarterlySutaWages = quarterlysutawages;
                quarterlySutaTaxable = quarterlysutataxable;
                CalculateTaxableWages();
            }

            /// <summary>
            /// The getters below only return fields, with no computation. Values are fixed when the
            /// object is constructed.
            /// </summary>
            public decimal SutaWageBase
            {
                get { return sutaWageBase; }
            }
            public decimal AnnualSutaWages
            {
                get { return annualSutaWages; }
            }
            public decimal AnnualSutaTaxable
            {
                get { return annualSutaTaxable; }
            }
            /// <summary>
            /// Returns the annual excess, which neither constructor assigns directly.
            /// </summary>
            public decimal AnnualSutaExcess
            {
                get { return annualSutaExcess; }
            }
            public decimal QuarterlySutaWages
            {
                get { return quarterlySutaWages; }
            }
            public decimal QuarterlySutaTaxable
            {
                get { return quarterlySutaTaxable; }
            }
            /// <summary>
            /// Returns the quarterly excess, under the same condition as AnnualSutaExcess.
            /// </summary>
            public decimal QuarterlySutaExcess
            {
                get { return quarterlySutaExcess; }
            }
        }
    }
}
