<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: a federal W-2 e-file in its plainest form (an employer record holding its employee records and their total record). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="sub" select="NewDataSet/Company[@IsSubmitter='1']"/>
    <W2File IsRecord="True" SpecId="356" Jurisdiction="US-FEDERAL" MagMediaType="W-2 EFile" FileName="W2REPORT.txt" FormName="W-2" Description="Federal W-2 electronic file" CompanyName="{$sub/CompanyName/@Value}" ReportingDate="{$sub/ReportingDate/@Value}">
      <!-- The media label and the transmittal letter (the engine writes label.tmp and transmittal.html from them). -->
      <Label IsPreprocessee="True">
        <LabelCompany Value="{$sub/CompanyName/@Value}" WriteLine="True"/>
        <LabelEIN Value="EIN: {$sub/EIN/@Value}" WriteLine="True"/>
        <LabelPeriod Value="Year ending: {$sub/ReportingDate/@Value}" WriteLine="True"/>
        <LabelRecords Value="Employee records: {count(NewDataSet/Company/Employees/Employee)}" WriteLine="True"/>
      </Label>
      <TransmittalLetter IsPreprocessee="True">
        <Form Name="W-3">
          <FormName Value="&lt;i&gt;&lt;u&gt;W-3 Transmittal of Wage and Tax Statements&lt;/u&gt;&lt;/i&gt;"/>
          <FormDescription Value="&lt;br&gt;Mail it with the media: {$sub/CompanyName/@Value}, EIN {$sub/EIN/@Value}, year ending {$sub/ReportingDate/@Value}, {count(NewDataSet/Company/Employees/Employee)} employee records."/>
        </Form>
      </TransmittalLetter>
      <xsl:for-each select="NewDataSet/Company">
        <EmployerRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="RE" Start="1" Length="2" Constant="True"/>
          <EIN Value="{EIN/@Value}" Start="3" Length="9" Required="1"/>
          <EmployerName Value="{CompanyName/@Value}" Start="12" Length="40" Format="UpperCase" Required="1" WriteLine="True"/>
        <xsl:for-each select="Employees/Employee">
          <EmployeeRecord IsRecord="True" C="Total Employees" DefineNames="Employee" DefineVals="{LastName/@Value}, {FirstName/@Value}">
            <RecordIdentifier Value="RW" Start="1" Length="2" Constant="True"/>
            <SSN Value="{SSN/@Value}" Start="3" Length="9" Required="1"/>
            <FirstName Value="{FirstName/@Value}" Start="12" Length="15" Format="UpperCase" Required="1"/>
            <LastName Value="{LastName/@Value}" Start="27" Length="20" Format="UpperCase" Required="1"/>
            <Wages Value="{FederalW2/FederalWages/@Value}" Start="47" Length="11" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Wages"/>
            <FederalTaxWithheld Value="{FederalW2/FederalTaxWithheld/@Value}" Start="58" Length="11" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Federal Tax Withheld" WriteLine="True"/>
          </EmployeeRecord>
        </xsl:for-each>
        <TotalRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="RT" Start="1" Length="2" Constant="True"/>
          <NumberOfEmployees Format="Integer" Value="0" T="Total Employees" Start="3" Length="7" Justify="Right" Fill="zero"/>
          <TotalWages Format="MoneyNoDecimal" Value="0" T="Total Wages" Start="10" Length="15" Justify="Right" Fill="zero"/>
          <TotalFederalTaxWithheld Format="MoneyNoDecimal" Value="0" T="Total Federal Tax Withheld" Start="25" Length="15" Justify="Right" Fill="zero" WriteLine="True"/>
        </TotalRecord>
        </EmployerRecord>
      </xsl:for-each>
    </W2File>
    <xsl:comment><xsl:value-of select="format-number(count(//Employee) * 7 + 9, '0000000000')"/></xsl:comment>
  </xsl:template>
</xsl:stylesheet>
