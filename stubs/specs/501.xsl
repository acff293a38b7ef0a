<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: a California SUTA wage report in its plainest form (employer, employee wage and total records). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="sub" select="NewDataSet/Company[@IsSubmitter='1']"/>
    <SutaFile IsRecord="True" SpecId="501" Jurisdiction="CA-CALIFORNIA" MagMediaType="SUTA" FileName="CASUTA.txt" FormName="DE 9C" Description="California quarterly wage report" CompanyName="{$sub/CompanyName/@Value}" ReportingDate="{$sub/ReportingDate/@Value}">
      <!-- The media label and the transmittal letter (the engine writes label.tmp and transmittal.html from them). -->
      <Label IsPreprocessee="True">
        <LabelCompany Value="{$sub/CompanyName/@Value}" WriteLine="True"/>
        <LabelEIN Value="EIN: {$sub/EIN/@Value}" WriteLine="True"/>
        <LabelPeriod Value="Quarter ending: {$sub/ReportingDate/@Value}" WriteLine="True"/>
        <LabelRecords Value="Employee records: {count(NewDataSet/Company/Employees/Employee[Suta/@State='CA'])}" WriteLine="True"/>
      </Label>
      <TransmittalLetter IsPreprocessee="True">
        <Form Name="DE 9">
          <FormName Value="&lt;i&gt;&lt;u&gt;DE 9 Quarterly Contribution Return and Report of Wages&lt;/u&gt;&lt;/i&gt;"/>
          <FormDescription Value="&lt;br&gt;Mail it with the media: {$sub/CompanyName/@Value}, EIN {$sub/EIN/@Value}, quarter ending {$sub/ReportingDate/@Value}, {count(NewDataSet/Company/Employees/Employee[Suta/@State='CA'])} employee records."/>
        </Form>
      </TransmittalLetter>
      <xsl:for-each select="NewDataSet/Company">
        <EmployerRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="E" Start="1" Length="1" Constant="True"/>
          <StateSutaID Value="{CompanySutaInfo[@State='CA']/StateSutaID/@Value}" Start="2" Length="8" Required="1"/>
          <EmployerName Value="{CompanyName/@Value}" Start="10" Length="40" Format="UpperCase" Required="1" WriteLine="True"/>
        </EmployerRecord>
        <xsl:for-each select="Employees/Employee[Suta/@State='CA']">
          <EmployeeRecord IsRecord="True" C="Total Employees" DefineNames="Employee" DefineVals="{LastName/@Value}, {FirstName/@Value}">
            <RecordIdentifier Value="S" Start="1" Length="1" Constant="True"/>
            <SSN Value="{SSN/@Value}" Start="2" Length="9" Required="1"/>
            <LastName Value="{LastName/@Value}" Start="11" Length="20" Format="UpperCase" Required="1"/>
            <SutaWages Value="{Suta[@State='CA']/QuarterlySutaWages/@Value}" Start="31" Length="11" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Suta Wages"/>
            <TaxableWages Value="{Suta[@State='CA']/QuarterlyTaxableWages/@Value}" Start="42" Length="11" Format="MoneyNoDecimal" Justify="Right" Fill="zero" S="Total Taxable Wages" WriteLine="True"/>
          </EmployeeRecord>
        </xsl:for-each>
        <TotalRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="T" Start="1" Length="1" Constant="True"/>
          <NumberOfEmployees Format="Integer" Value="0" T="Total Employees" Start="2" Length="7" Justify="Right" Fill="zero"/>
          <TotalSutaWages Format="MoneyNoDecimal" Value="0" T="Total Suta Wages" Start="9" Length="14" Justify="Right" Fill="zero"/>
          <TotalTaxableWages Format="MoneyNoDecimal" Value="0" T="Total Taxable Wages" Start="23" Length="14" Justify="Right" Fill="zero" WriteLine="True"/>
        </TotalRecord>
      </xsl:for-each>
    </SutaFile>
    <xsl:comment><xsl:value-of select="format-number(count(//Employee) * 7 + 9, '0000000000')"/></xsl:comment>
  </xsl:template>
</xsl:stylesheet>
