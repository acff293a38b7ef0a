<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: a federal 1099-MISC e-file in its plainest form (payer, payee and end-of-payer records). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="sub" select="NewDataSet/Company[@IsSubmitter='1']"/>
    <File1099 IsRecord="True" SpecId="357" Jurisdiction="US-FEDERAL" MagMediaType="1099 EFile" FileName="IRSTAX.txt" FormName="1099-MISC" Description="Federal 1099 electronic file" CompanyName="{$sub/CompanyName/@Value}" ReportingDate="{$sub/ReportingDate/@Value}">
      <xsl:for-each select="NewDataSet/Company">
        <PayerRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="A" Start="1" Length="1" Constant="True"/>
          <EIN Value="{EIN/@Value}" Start="2" Length="9" Required="1"/>
          <PayerName Value="{CompanyName/@Value}" Start="11" Length="40" Format="UpperCase" Required="1" WriteLine="True"/>
        </PayerRecord>
        <xsl:for-each select="Vendors/Vendor[Form1099/@Type='MISC']">
          <VendorRecord IsRecord="True" C="Total Vendors" DefineNames="Vendor" DefineVals="{VendorName/@Value}">
            <RecordIdentifier Value="B" Start="1" Length="1" Constant="True"/>
            <TIN Value="{TIN/@Value}" Start="2" Length="9" Required="1"/>
            <VendorName Value="{VendorName/@Value}" Start="11" Length="40" Format="UpperCase" Required="1"/>
            <NonemployeeCompensation Value="{Form1099[@Type='MISC']/Box1099[@Number='7']/@Value}" Start="51" Length="12" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Nonemployee Compensation"/>
            <FederalTaxWithheld Value="{Form1099[@Type='MISC']/Box1099[@Number='4']/@Value}" Start="63" Length="12" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Federal Tax Withheld" WriteLine="True"/>
          </VendorRecord>
        </xsl:for-each>
        <EndOfPayerRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="C" Start="1" Length="1" Constant="True"/>
          <NumberOfPayees Format="Integer" Value="0" T="Total Vendors" Start="2" Length="8" Justify="Right" Fill="zero"/>
          <TotalCompensation Format="MoneyNoDecimal" Value="0" T="Total Nonemployee Compensation" Start="10" Length="18" Justify="Right" Fill="zero"/>
          <TotalFederalTaxWithheld Format="MoneyNoDecimal" Value="0" T="Total Federal Tax Withheld" Start="28" Length="18" Justify="Right" Fill="zero" WriteLine="True"/>
        </EndOfPayerRecord>
      </xsl:for-each>
    </File1099>
    <xsl:comment><xsl:value-of select="format-number(count(//Vendor) * 7 + 9, '0000000000')"/></xsl:comment>
  </xsl:template>
</xsl:stylesheet>
