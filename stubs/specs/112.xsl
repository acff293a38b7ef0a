<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: the Form 940 (before 2011) in its plainest form, from the payroll data to the
     return's GSF: one Form (FormID = company name) per company with Company940Info, its Page elements holding FormBox
     elements by BoxID, as Builder94x.BuildFromXML writes and Builder94x.Checker reads them. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" xmlns="http://www.syvetix.com/2002/XSL/Spec" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <Return94x SpecId="112" Jurisdiction="US-FEDERAL" MagMediaType="94X Form" FileName="output.gsf" FormName="940" Description="Form 940 return from payroll data">
      <xsl:apply-templates select="NewDataSet/Company[Company940Info]"/>
    </Return94x>
  </xsl:template>

  <xsl:template match="Company">
    <xsl:variable name="f" select="Company940Info"/>
    <xsl:variable name="ein" select="translate(EIN/@Value, '- ', '')"/>
    <!-- Line 1: the state of the company's one SUTA account (or its own state); more than one SUTA state is a multi-state employer. -->
    <xsl:variable name="state">
      <xsl:choose>
        <xsl:when test="count(CompanySutaInfo) = 1"><xsl:value-of select="CompanySutaInfo/@State"/></xsl:when>
        <xsl:when test="count(CompanySutaInfo) = 0"><xsl:value-of select="cState/@Value"/></xsl:when>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="line3" select="format-number(sum($f/TotalPayments/@Value), '0.00')"/>
    <xsl:variable name="line4" select="format-number(sum($f/ExemptPayments/@Value), '0.00')"/>
    <xsl:variable name="line5" select="format-number(sum($f/PaymentsMoreThan7000/@Value), '0.00')"/>
    <xsl:variable name="line6" select="format-number($line4 + $line5, '0.00')"/>
    <xsl:variable name="line7" select="format-number($line3 - $line6, '0.00')"/>
    <xsl:variable name="line8" select="format-number($line7 * 0.008, '0.00')"/>
    <xsl:variable name="line9" select="format-number(sum($f/FUTATaxAllIncrease/@Value), '0.00')"/>
    <xsl:variable name="line10" select="format-number(sum($f/FUTATaxSomeIncrease/@Value), '0.00')"/>
    <xsl:variable name="line11" select="format-number(sum($f/Company940StateCreditReductions/Company940StateCreditReduction/CreditReduction/@Value), '0.00')"/>
    <xsl:variable name="line12" select="format-number($line8 + $line9 + $line10 + $line11, '0.00')"/>
    <xsl:variable name="line13" select="format-number(sum($f/TotalDeposits/@Value), '0.00')"/>
    <xsl:variable name="q1" select="format-number(sum($f/QuarterFUTALiability1/@Value), '0.00')"/>
    <xsl:variable name="q2" select="format-number(sum($f/QuarterFUTALiability2/@Value), '0.00')"/>
    <xsl:variable name="q3" select="format-number(sum($f/QuarterFUTALiability3/@Value), '0.00')"/>
    <xsl:variable name="q4" select="format-number(sum($f/QuarterFUTALiability4/@Value), '0.00')"/>
    <Form FormID="{CompanyName/@Value}" CompanyID="{@CompanyID}" FormType="940">
      <Page Number="1">
        <FormBox BoxID="HiddenReportingDate"><xsl:value-of select="ReportingDate/@Value"/></FormBox>
        <FormBox BoxID="EIN1"><xsl:value-of select="substring($ein, 1, 1)"/></FormBox>
        <FormBox BoxID="EIN2"><xsl:value-of select="substring($ein, 2, 1)"/></FormBox>
        <FormBox BoxID="EIN3"><xsl:value-of select="substring($ein, 3, 1)"/></FormBox>
        <FormBox BoxID="EIN4"><xsl:value-of select="substring($ein, 4, 1)"/></FormBox>
        <FormBox BoxID="EIN5"><xsl:value-of select="substring($ein, 5, 1)"/></FormBox>
        <FormBox BoxID="EIN6"><xsl:value-of select="substring($ein, 6, 1)"/></FormBox>
        <FormBox BoxID="EIN7"><xsl:value-of select="substring($ein, 7, 1)"/></FormBox>
        <FormBox BoxID="EIN8"><xsl:value-of select="substring($ein, 8, 1)"/></FormBox>
        <FormBox BoxID="EIN9"><xsl:value-of select="substring($ein, 9, 1)"/></FormBox>
        <FormBox BoxID="Name"><xsl:value-of select="CompanyName/@Value"/></FormBox>
        <FormBox BoxID="TradeName"><xsl:value-of select="CompanyName2/@Value"/></FormBox>
        <FormBox BoxID="Address"><xsl:value-of select="normalize-space(concat(cAddress1/@Value, ' ', cAddress2/@Value))"/></FormBox>
        <FormBox BoxID="City"><xsl:value-of select="cCity/@Value"/></FormBox>
        <FormBox BoxID="State"><xsl:value-of select="cState/@Value"/></FormBox>
        <FormBox BoxID="Zip"><xsl:value-of select="cZip/@Value"/><xsl:if test="cZipExtension/@Value">-<xsl:value-of select="cZipExtension/@Value"/></xsl:if></FormBox>
        <FormBox BoxID="AmendedIndicator"><xsl:if test="myFunc:isTrue(string($f/AmendedReturnIndicator/@Value)) or myFunc:isTrue(string($f/FUTAAmendedIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="SuccessorEmployerIndicator"><xsl:if test="myFunc:isTrue(string($f/FUTASuccessorEmployerIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="NoPaymentsIndicator"><xsl:if test="myFunc:isTrue(string($f/FUTANoPaymentsIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FinalReturnIndicator"><xsl:if test="myFunc:isTrue(string($f/Final940ReturnIndicator/@Value))">X</xsl:if></FormBox>
        <!-- Part 1 -->
        <FormBox BoxID="TaxState1"><xsl:value-of select="substring($state, 1, 1)"/></FormBox>
        <FormBox BoxID="TaxState2"><xsl:value-of select="substring($state, 2, 1)"/></FormBox>
        <FormBox BoxID="MultipleTaxStateIndicator"><xsl:if test="count(CompanySutaInfo) &gt; 1">X</xsl:if></FormBox>
        <FormBox BoxID="CreditReductionStateIndicator"><xsl:if test="$line11 != 0">X</xsl:if></FormBox>
        <!-- Part 2: lines 3 to 8 -->
        <FormBox BoxID="TotalEmployeeWages"><xsl:value-of select="$line3"/></FormBox>
        <FormBox BoxID="FUTAExemptWages"><xsl:value-of select="$line4"/></FormBox>
        <FormBox BoxID="FUTAExemptIndicator1"><xsl:if test="myFunc:isTrue(string($f/FUTAFringeBenefitsIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FUTAExemptIndicator2"><xsl:if test="myFunc:isTrue(string($f/FUTAGroupTermLifeIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FUTAExemptIndicator3"><xsl:if test="myFunc:isTrue(string($f/FUTARetirementIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FUTAExemptIndicator4"><xsl:if test="myFunc:isTrue(string($f/FUTADependentCareIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FUTAExemptIndicator5"><xsl:if test="myFunc:isTrue(string($f/FUTAOtherIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FUTAExcessWages"><xsl:value-of select="$line5"/></FormBox>
        <FormBox BoxID="TotalFUTAExemptWages"><xsl:value-of select="$line6"/></FormBox>
        <FormBox BoxID="FUTATaxableWages"><xsl:value-of select="$line7"/></FormBox>
        <FormBox BoxID="FUTATaxBeforeAdjustment"><xsl:value-of select="$line8"/></FormBox>
        <!-- Part 3: lines 9 to 11 -->
        <FormBox BoxID="MaximumCreditAmount"><xsl:value-of select="$line9"/></FormBox>
        <FormBox BoxID="FUTAAdjustmentAmt"><xsl:value-of select="$line10"/></FormBox>
        <FormBox BoxID="CreditReductionAmount"><xsl:value-of select="$line11"/></FormBox>
        <!-- Part 4: lines 12 to 15 -->
        <FormBox BoxID="FUTATaxAfterAdjustments"><xsl:value-of select="$line12"/></FormBox>
        <FormBox BoxID="TotalDeposits"><xsl:value-of select="$line13"/></FormBox>
        <FormBox BoxID="BalanceDue"><xsl:value-of select="format-number(($line12 &gt; $line13) * ($line12 - $line13), '0.00')"/></FormBox>
        <FormBox BoxID="OverpaymentAmount"><xsl:value-of select="format-number(($line13 &gt; $line12) * ($line13 - $line12), '0.00')"/></FormBox>
        <FormBox BoxID="CreditElect"><xsl:if test="myFunc:isTrue(string($f/ApplyToNextReturnIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="Refund"><xsl:if test="myFunc:isTrue(string($f/SendARefundIndicator/@Value))">X</xsl:if></FormBox>
      </Page>
      <Page Number="2">
        <!-- Part 5: lines 16 and 17 -->
        <FormBox BoxID="Quarter1Liability"><xsl:value-of select="$q1"/></FormBox>
        <FormBox BoxID="Quarter2Liability"><xsl:value-of select="$q2"/></FormBox>
        <FormBox BoxID="Quarter3Liability"><xsl:value-of select="$q3"/></FormBox>
        <FormBox BoxID="Quarter4Liability"><xsl:value-of select="$q4"/></FormBox>
        <FormBox BoxID="TotalAnnualLiability"><xsl:value-of select="format-number($q1 + $q2 + $q3 + $q4, '0.00')"/></FormBox>
        <!-- Part 6: third-party designee; part 7: the signer -->
        <FormBox BoxID="DesigneeIndicator"><xsl:if test="myFunc:isTrue(string($f/DesigneeIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="DesigneeName"><xsl:value-of select="$f/DesigneeName/@Value"/></FormBox>
        <FormBox BoxID="DesigneePhone"><xsl:value-of select="$f/DesigneePhone/@Value"/></FormBox>
        <FormBox BoxID="DesigneePin"><xsl:value-of select="$f/DesigneePin/@Value"/></FormBox>
        <FormBox BoxID="SignerName"><xsl:value-of select="Contact/ContactName/@Value"/></FormBox>
        <FormBox BoxID="SignerTitle"><xsl:value-of select="Contact/ContactTitle/@Value"/></FormBox>
        <FormBox BoxID="SignerPhone"><xsl:value-of select="Contact/ContactPhone/@Value"/></FormBox>
      </Page>
    </Form>
  </xsl:template>
</xsl:stylesheet>
