<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: the Form 941 (with its Schedule B and Schedule R) in its plainest form, from the
     payroll data to the return's GSF: one Form (FormID = company name) per company with Company941Info, its Page elements
     holding FormBox elements by BoxID (page 1 and 2 the 941, page 3 Schedule B for semiweekly depositors, page 4
     Schedule R when the data has one), as Builder94x.BuildFromXML writes and Builder94x.Checker reads them. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" xmlns="http://www.syvetix.com/2002/XSL/Spec" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <Return94x SpecId="71" Jurisdiction="US-FEDERAL" MagMediaType="94X Form" FileName="output.gsf" FormName="941" Description="Form 941 return from payroll data">
      <xsl:apply-templates select="NewDataSet/Company[Company941Info]"/>
    </Return94x>
  </xsl:template>

  <xsl:template match="Company">
    <xsl:variable name="f" select="Company941Info"/>
    <xsl:variable name="ein" select="translate(EIN/@Value, '- ', '')"/>
    <xsl:variable name="repdate" select="ReportingDate/@Value"/>
    <!-- The quarter of the reporting date (MM/DD/YYYY or YYYY-MM-DD). -->
    <xsl:variable name="month">
      <xsl:choose>
        <xsl:when test="contains($repdate, '/')"><xsl:value-of select="number(substring-before($repdate, '/'))"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="number(substring($repdate, 6, 2))"/></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="qtr" select="ceiling($month div 3)"/>
    <xsl:variable name="depositState">
      <xsl:choose>
        <xsl:when test="$f/DepositStateCode/@Value"><xsl:value-of select="$f/DepositStateCode/@Value"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="cState/@Value"/></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="ssRate">
      <xsl:choose>
        <xsl:when test="$f/SocialSecurityTaxRate/@Value"><xsl:value-of select="$f/SocialSecurityTaxRate/@Value"/></xsl:when>
        <xsl:otherwise>0.124</xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="mcRate">
      <xsl:choose>
        <xsl:when test="$f/MedicareTaxRate/@Value"><xsl:value-of select="$f/MedicareTaxRate/@Value"/></xsl:when>
        <xsl:otherwise>0.029</xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="semiweekly" select="myFunc:isTrue(string($f/SemiweeklyDepositorIndicator/@Value))"/>
    <xsl:variable name="monthly" select="myFunc:isTrue(string($f/MonthlyDepositorIndicator/@Value))"/>
    <xsl:variable name="line2" select="format-number(sum($f/Total941Wages/@Value), '0.00')"/>
    <xsl:variable name="line3" select="format-number(sum($f/Total941IncomeTaxWithheld/@Value), '0.00')"/>
    <xsl:variable name="ssWages" select="format-number(sum($f/TaxableSocialSecurityWages/@Value), '0.00')"/>
    <xsl:variable name="ssTips" select="format-number(sum($f/TaxableSocialSecurityTips/@Value), '0.00')"/>
    <xsl:variable name="mcWages" select="format-number(sum($f/TaxableMedicareWagesTips/@Value), '0.00')"/>
    <xsl:variable name="ssWagesTax" select="format-number($ssWages * $ssRate, '0.00')"/>
    <xsl:variable name="ssTipsTax" select="format-number($ssTips * $ssRate, '0.00')"/>
    <xsl:variable name="mcTax" select="format-number($mcWages * $mcRate, '0.00')"/>
    <xsl:variable name="line5d" select="format-number($ssWagesTax + $ssTipsTax + $mcTax, '0.00')"/>
    <!-- Line 6: the HIRE exemption (6.2% of the exempt wages of the quarter). -->
    <xsl:variable name="line6d" select="format-number(sum($f/HIREexemptWagesPaidQtr/@Value) * 0.062, '0.00')"/>
    <xsl:variable name="line6e" select="format-number($line3 + $line5d - $line6d, '0.00')"/>
    <xsl:variable name="line7a" select="format-number(sum($f/FractionOfCentsAdjustment/@Value), '0.00')"/>
    <xsl:variable name="line7b" select="format-number(sum($f/SickPayAdjustment/@Value), '0.00')"/>
    <xsl:variable name="line7c" select="format-number(sum($f/OtherAdjustment/@Value), '0.00')"/>
    <xsl:variable name="line7d" select="format-number($line7a + $line7b + $line7c, '0.00')"/>
    <xsl:variable name="line8" select="format-number($line6e + $line7d, '0.00')"/>
    <xsl:variable name="line9" select="format-number(sum($f/AdvancedEICPayments/@Value), '0.00')"/>
    <xsl:variable name="line10" select="format-number($line8 - $line9, '0.00')"/>
    <xsl:variable name="line11" select="format-number(sum($f/Total941Deposits/@Value), '0.00')"/>
    <xsl:variable name="line12a" select="format-number(sum($f/CobraPayments/@Value), '0.00')"/>
    <!-- Line 12e: the HIRE exemption for March 19-31, 2010 (6.2% of its exempt wages). -->
    <xsl:variable name="line12e" select="format-number(sum($f/HIREexemptWagesPaidMar19/@Value) * 0.062, '0.00')"/>
    <xsl:variable name="line13" select="format-number($line11 + $line12a + $line12e, '0.00')"/>
    <xsl:variable name="m1" select="format-number(sum($f/FirstMonthLiability/@Value), '0.00')"/>
    <xsl:variable name="m2" select="format-number(sum($f/SecondMonthLiability/@Value), '0.00')"/>
    <xsl:variable name="m3" select="format-number(sum($f/ThirdMonthLiability/@Value), '0.00')"/>
    <Form FormID="{CompanyName/@Value}" CompanyID="{@CompanyID}" FormType="941">
      <Page Number="1">
        <FormBox BoxID="HiddenReportingDate"><xsl:value-of select="$repdate"/></FormBox>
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
        <FormBox BoxID="cAddress"><xsl:value-of select="normalize-space(concat(cAddress1/@Value, ' ', cAddress2/@Value))"/></FormBox>
        <FormBox BoxID="cCity"><xsl:value-of select="cCity/@Value"/></FormBox>
        <FormBox BoxID="cState"><xsl:value-of select="cState/@Value"/></FormBox>
        <FormBox BoxID="cZip"><xsl:value-of select="cZip/@Value"/><xsl:if test="cZipExtension/@Value">-<xsl:value-of select="cZipExtension/@Value"/></xsl:if></FormBox>
        <FormBox BoxID="QuarterOneIndicator"><xsl:if test="$qtr = 1">X</xsl:if></FormBox>
        <FormBox BoxID="QuarterTwoIndicator"><xsl:if test="$qtr = 2">X</xsl:if></FormBox>
        <FormBox BoxID="QuarterThreeIndicator"><xsl:if test="$qtr = 3">X</xsl:if></FormBox>
        <FormBox BoxID="QuarterFourIndicator"><xsl:if test="$qtr = 4">X</xsl:if></FormBox>
        <!-- Part 1: lines 1 to 15 -->
        <FormBox BoxID="NumberOfEmployees"><xsl:value-of select="$f/Total941Employees/@Value"/></FormBox>
        <FormBox BoxID="TotalWages"><xsl:value-of select="$line2"/></FormBox>
        <FormBox BoxID="TotalIncomeTaxWithheld"><xsl:value-of select="$line3"/></FormBox>
        <FormBox BoxID="WagesNotSubjectToSSMedicareIndicator"><xsl:if test="myFunc:isTrue(string($f/NotSubjectToIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="TaxableSocialSecurityWages"><xsl:value-of select="$ssWages"/></FormBox>
        <FormBox BoxID="TaxOnSocialSecurityWages"><xsl:value-of select="$ssWagesTax"/></FormBox>
        <FormBox BoxID="TaxableSocialSecurityTips"><xsl:value-of select="$ssTips"/></FormBox>
        <FormBox BoxID="TaxOnSocialSecurityTips"><xsl:value-of select="$ssTipsTax"/></FormBox>
        <FormBox BoxID="TaxableMedicareWagesTips"><xsl:value-of select="$mcWages"/></FormBox>
        <FormBox BoxID="TaxOnMedicareWagesTips"><xsl:value-of select="$mcTax"/></FormBox>
        <FormBox BoxID="TotalSocialSecurityMedTaxes"><xsl:value-of select="$line5d"/></FormBox>
        <FormBox BoxID="HIREQualifiedEmployees"><xsl:value-of select="$f/HIREQualEmployeesPaidQtr/@Value"/></FormBox>
        <FormBox BoxID="HIREExemptWages"><xsl:value-of select="$f/HIREexemptWagesPaidQtr/@Value"/></FormBox>
        <FormBox BoxID="EmployersSSExemption"><xsl:value-of select="$line6d"/></FormBox>
        <FormBox BoxID="TotalTaxesBeforeAdjustmentsAmt"><xsl:value-of select="$line6e"/></FormBox>
        <FormBox BoxID="FractionsOfCentsAdjustment"><xsl:value-of select="$line7a"/></FormBox>
        <FormBox BoxID="SickPayAdjustment"><xsl:value-of select="$line7b"/></FormBox>
        <FormBox BoxID="TipsGroupTermLifeInsAdjAmount"><xsl:value-of select="$line7c"/></FormBox>
        <FormBox BoxID="TotalAdjustments"><xsl:value-of select="$line7d"/></FormBox>
        <FormBox BoxID="TotalTaxAfterAdjustments"><xsl:value-of select="$line8"/></FormBox>
        <FormBox BoxID="AdvanceEICPayments"><xsl:value-of select="$line9"/></FormBox>
        <!-- TotalTax is line 10, the liability the checker ties to Schedule B, line 17 and Schedule R. -->
        <FormBox BoxID="TotalTax"><xsl:value-of select="$line10"/></FormBox>
        <FormBox BoxID="TotalDepositsOverpaymentForQtr"><xsl:value-of select="$line11"/></FormBox>
        <FormBox BoxID="COBRApayments"><xsl:value-of select="$line12a"/></FormBox>
        <FormBox BoxID="COBRAassistanceRecipients"><xsl:value-of select="format-number(sum($f/TotalCobraRecipients/@Value), '0')"/></FormBox>
        <FormBox BoxID="HIREQualifiedEmployeesMarch19"><xsl:value-of select="$f/HIREQualEmployeesPaidMar19/@Value"/></FormBox>
        <FormBox BoxID="HIREExemptWagesMarch19"><xsl:value-of select="$f/HIREexemptWagesPaidMar19/@Value"/></FormBox>
        <FormBox BoxID="EmployersSSExemptionMarch19"><xsl:value-of select="$line12e"/></FormBox>
        <FormBox BoxID="TotalPayments"><xsl:value-of select="$line13"/></FormBox>
        <FormBox BoxID="BalanceDue"><xsl:value-of select="format-number(($line10 &gt; $line13) * ($line10 - $line13), '0.00')"/></FormBox>
        <FormBox BoxID="OverpaymentAmount"><xsl:value-of select="format-number(($line13 &gt; $line10) * ($line13 - $line10), '0.00')"/></FormBox>
        <FormBox BoxID="CreditElect"><xsl:if test="myFunc:isTrue(string($f/ApplyToNextIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="Refund"><xsl:if test="myFunc:isTrue(string($f/RefundIndicator/@Value))">X</xsl:if></FormBox>
      </Page>
      <Page Number="2">
        <!-- Part 2: deposit state and schedule; part 3: the business; part 4: designee; part 5: the signer -->
        <FormBox BoxID="DepositStateCode1"><xsl:value-of select="substring($depositState, 1, 1)"/></FormBox>
        <FormBox BoxID="DepositStateCode2"><xsl:value-of select="substring($depositState, 2, 1)"/></FormBox>
        <FormBox BoxID="LessThan2500Indicator"><xsl:if test="not($semiweekly) and not($monthly)">X</xsl:if></FormBox>
        <FormBox BoxID="MonthlyScheduleDepositor"><xsl:if test="$monthly">X</xsl:if></FormBox>
        <FormBox BoxID="Month1Liability"><xsl:if test="$monthly"><xsl:value-of select="$m1"/></xsl:if></FormBox>
        <FormBox BoxID="Month2Liability"><xsl:if test="$monthly"><xsl:value-of select="$m2"/></xsl:if></FormBox>
        <FormBox BoxID="Month3Liability"><xsl:if test="$monthly"><xsl:value-of select="$m3"/></xsl:if></FormBox>
        <FormBox BoxID="TotalQuarterLiability"><xsl:if test="$monthly"><xsl:value-of select="format-number($m1 + $m2 + $m3, '0.00')"/></xsl:if></FormBox>
        <FormBox BoxID="SemiweeklyScheduleDepositor"><xsl:if test="$semiweekly">X</xsl:if></FormBox>
        <FormBox BoxID="FinalReturnIndicator"><xsl:if test="myFunc:isTrue(string($f/Final941ReturnIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="FinalWagesPaidDate"><xsl:value-of select="$f/FinalWagesPaidDate/@Value"/></FormBox>
        <FormBox BoxID="SeasonalEmployerIndicator"><xsl:if test="myFunc:isTrue(string($f/SeasonalEmployerIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="DesigneeIndicator"><xsl:if test="myFunc:isTrue(string($f/ThirdPartyDesigneeIndicator/@Value))">X</xsl:if></FormBox>
        <FormBox BoxID="DesigneeName"><xsl:value-of select="$f/ThirdPartyDesigneeName/@Value"/></FormBox>
        <FormBox BoxID="DesigneePhone"><xsl:value-of select="$f/ThirdPartyDesigneePhone/@Value"/></FormBox>
        <FormBox BoxID="DesigneePin"><xsl:value-of select="$f/ThirdPartyDesigneePin/@Value"/></FormBox>
        <FormBox BoxID="SignerName"><xsl:value-of select="Contact/ContactName/@Value"/></FormBox>
        <FormBox BoxID="SignerTitle"><xsl:value-of select="Contact/ContactTitle/@Value"/></FormBox>
        <FormBox BoxID="SignerPhone"><xsl:value-of select="Contact/ContactPhone/@Value"/></FormBox>
      </Page>
      <xsl:if test="$semiweekly">
        <!-- Schedule B: the daily liabilities of the quarter's three months (A, B, C), their month totals and the quarter total. -->
        <xsl:variable name="b1" select="format-number(sum($f/ScheduleB[@Month='1']/DailyTaxLiability/@Value), '0.00')"/>
        <xsl:variable name="b2" select="format-number(sum($f/ScheduleB[@Month='2']/DailyTaxLiability/@Value), '0.00')"/>
        <xsl:variable name="b3" select="format-number(sum($f/ScheduleB[@Month='3']/DailyTaxLiability/@Value), '0.00')"/>
        <Page Number="3">
          <FormBox BoxID="EIN1-3"><xsl:value-of select="substring($ein, 1, 1)"/></FormBox>
          <FormBox BoxID="EIN2-3"><xsl:value-of select="substring($ein, 2, 1)"/></FormBox>
          <FormBox BoxID="EIN3-3"><xsl:value-of select="substring($ein, 3, 1)"/></FormBox>
          <FormBox BoxID="EIN4-3"><xsl:value-of select="substring($ein, 4, 1)"/></FormBox>
          <FormBox BoxID="EIN5-3"><xsl:value-of select="substring($ein, 5, 1)"/></FormBox>
          <FormBox BoxID="EIN6-3"><xsl:value-of select="substring($ein, 6, 1)"/></FormBox>
          <FormBox BoxID="EIN7-3"><xsl:value-of select="substring($ein, 7, 1)"/></FormBox>
          <FormBox BoxID="EIN8-3"><xsl:value-of select="substring($ein, 8, 1)"/></FormBox>
          <FormBox BoxID="EIN9-3"><xsl:value-of select="substring($ein, 9, 1)"/></FormBox>
          <FormBox BoxID="Name-3"><xsl:value-of select="CompanyName/@Value"/></FormBox>
          <FormBox BoxID="QuarterOneIndicator-3"><xsl:if test="$qtr = 1">X</xsl:if></FormBox>
          <FormBox BoxID="QuarterTwoIndicator-3"><xsl:if test="$qtr = 2">X</xsl:if></FormBox>
          <FormBox BoxID="QuarterThreeIndicator-3"><xsl:if test="$qtr = 3">X</xsl:if></FormBox>
          <FormBox BoxID="QuarterFourIndicator-3"><xsl:if test="$qtr = 4">X</xsl:if></FormBox>
          <xsl:call-template name="days">
            <xsl:with-param name="letter" select="'A'"/>
            <xsl:with-param name="month" select="$f/ScheduleB[@Month='1']"/>
          </xsl:call-template>
          <FormBox BoxID="FirstMonthTotal"><xsl:value-of select="$b1"/></FormBox>
          <xsl:call-template name="days">
            <xsl:with-param name="letter" select="'B'"/>
            <xsl:with-param name="month" select="$f/ScheduleB[@Month='2']"/>
          </xsl:call-template>
          <FormBox BoxID="SecondMonthTotal"><xsl:value-of select="$b2"/></FormBox>
          <xsl:call-template name="days">
            <xsl:with-param name="letter" select="'C'"/>
            <xsl:with-param name="month" select="$f/ScheduleB[@Month='3']"/>
          </xsl:call-template>
          <FormBox BoxID="ThirdMonthTotal"><xsl:value-of select="$b3"/></FormBox>
          <FormBox BoxID="QuarterTotal"><xsl:value-of select="format-number($b1 + $b2 + $b3, '0.00')"/></FormBox>
        </Page>
      </xsl:if>
      <xsl:if test="$f/ScheduleR/Client">
        <!-- Schedule R: one row per client (allocation of the aggregate return) and the totals (line 19). -->
        <Page Number="4">
          <xsl:for-each select="$f/ScheduleR/Client">
            <FormBox BoxID="ClientEIN{position()}"><xsl:value-of select="translate(EIN/@Value, '- ', '')"/></FormBox>
            <FormBox BoxID="ClientWages{position()}"><xsl:value-of select="format-number(sum(TotalWages/@Value), '0.00')"/></FormBox>
            <FormBox BoxID="ClientWithheld{position()}"><xsl:value-of select="format-number(sum(TotalWithheld/@Value), '0.00')"/></FormBox>
            <FormBox BoxID="ClientSSMCTaxes{position()}"><xsl:value-of select="format-number(sum(TotalSSMCTaxes/@Value), '0.00')"/></FormBox>
            <FormBox BoxID="ClientAEIPayments{position()}"><xsl:value-of select="format-number(sum(TotalAEIPayments/@Value), '0.00')"/></FormBox>
            <FormBox BoxID="ClientLiability{position()}"><xsl:value-of select="format-number(sum(TotalLiability/@Value), '0.00')"/></FormBox>
            <FormBox BoxID="ClientPayments{position()}"><xsl:value-of select="format-number(sum(TotalPayments/@Value), '0.00')"/></FormBox>
          </xsl:for-each>
          <FormBox BoxID="TotalWagesR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalWages/@Value), '0.00')"/></FormBox>
          <FormBox BoxID="TotalWithheldR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalWithheld/@Value), '0.00')"/></FormBox>
          <FormBox BoxID="TotalSSMCTaxesR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalSSMCTaxes/@Value), '0.00')"/></FormBox>
          <FormBox BoxID="TotalAEIPaymentsR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalAEIPayments/@Value), '0.00')"/></FormBox>
          <FormBox BoxID="TotalTaxesR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalLiability/@Value), '0.00')"/></FormBox>
          <FormBox BoxID="TotalDepositsR1"><xsl:value-of select="format-number(sum($f/ScheduleR/Client/TotalPayments/@Value), '0.00')"/></FormBox>
        </Page>
      </xsl:if>
    </Form>
  </xsl:template>

  <!-- The 31 day boxes of one Schedule B month (A1..A31, B1..B31, C1..C31); days with no liability are blank. -->
  <xsl:template name="days">
    <xsl:param name="letter"/>
    <xsl:param name="month"/>
    <xsl:param name="day" select="1"/>
    <FormBox BoxID="{$letter}{$day}"><xsl:value-of select="$month/DailyTaxLiability[@Day = $day]/@Value"/></FormBox>
    <xsl:if test="$day &lt; 31">
      <xsl:call-template name="days">
        <xsl:with-param name="letter" select="$letter"/>
        <xsl:with-param name="month" select="$month"/>
        <xsl:with-param name="day" select="$day + 1"/>
      </xsl:call-template>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
