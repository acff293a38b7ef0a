<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: a California new hire report in its plainest form (employer and new employee records). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:myFunc="urn:objs" exclude-result-prefixes="myFunc">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="sub" select="NewDataSet/Company[@IsSubmitter='1']"/>
    <NewHireFile IsRecord="True" SpecId="601" Jurisdiction="CA-CALIFORNIA" MagMediaType="New Hire" FileName="CANEWHIRE.txt" FormName="DE 34" Description="California new hire report" CompanyName="{$sub/CompanyName/@Value}" ReportingDate="{$sub/ReportingDate/@Value}">
      <!-- The media label and the transmittal letter (the engine writes label.tmp and transmittal.html from them). -->
      <Label IsPreprocessee="True">
        <LabelCompany Value="{$sub/CompanyName/@Value}" WriteLine="True"/>
        <LabelEIN Value="EIN: {$sub/EIN/@Value}" WriteLine="True"/>
        <LabelPeriod Value="Period ending: {$sub/ReportingDate/@Value}" WriteLine="True"/>
        <LabelRecords Value="Employee records: {count(NewDataSet/Company/Employees/Employee[myFunc:isTrue(string(NewHireIndicator/@Value))])}" WriteLine="True"/>
      </Label>
      <TransmittalLetter IsPreprocessee="True">
        <Form Name="DE 34">
          <FormName Value="&lt;i&gt;&lt;u&gt;DE 34 Report of New Employee(s)&lt;/u&gt;&lt;/i&gt;"/>
          <FormDescription Value="&lt;br&gt;Mail it with the media: {$sub/CompanyName/@Value}, EIN {$sub/EIN/@Value}, period ending {$sub/ReportingDate/@Value}, {count(NewDataSet/Company/Employees/Employee[myFunc:isTrue(string(NewHireIndicator/@Value))])} employee records."/>
        </Form>
      </TransmittalLetter>
      <xsl:for-each select="NewDataSet/Company">
        <EmployerRecord IsRecord="True" DefineNames="Company" DefineVals="{CompanyName/@Value}">
          <RecordIdentifier Value="E" Start="1" Length="1" Constant="True"/>
          <EIN Value="{EIN/@Value}" Start="2" Length="9" Required="1"/>
          <EmployerName Value="{CompanyName/@Value}" Start="11" Length="40" Format="UpperCase" Required="1" WriteLine="True"/>
        </EmployerRecord>
        <xsl:for-each select="Employees/Employee[myFunc:isTrue(string(NewHireIndicator/@Value))]">
          <EmployeeRecord IsRecord="True" C="Total Employees" DefineNames="Employee" DefineVals="{LastName/@Value}, {FirstName/@Value}">
            <RecordIdentifier Value="W" Start="1" Length="1" Constant="True"/>
            <SSN Value="{SSN/@Value}" Start="2" Length="9" Required="1"/>
            <FirstName Value="{FirstName/@Value}" Start="11" Length="16" Format="UpperCase" Required="1"/>
            <LastName Value="{LastName/@Value}" Start="27" Length="30" Format="UpperCase" Required="1"/>
            <Address Value="{eAddress1/@Value}" Start="57" Length="40" Format="UpperCase" Required="1"/>
            <City Value="{eCity/@Value}" Start="97" Length="25" Format="UpperCase" Required="1"/>
            <State Value="{eState/@Value}" Start="122" Length="2" Format="UpperCase" Required="1"/>
            <Zip Value="{eZip/@Value}" Start="124" Length="5" Required="1"/>
            <HireDate Value="{HireDate/@Value}" Start="129" Length="8" Format="DateMMDDYYYY" Required="1" WriteLine="True"/>
          </EmployeeRecord>
        </xsl:for-each>
      </xsl:for-each>
    </NewHireFile>
    <xsl:comment><xsl:value-of select="format-number(count(//Employee) * 10 + 5, '0000000000')"/></xsl:comment>
  </xsl:template>
</xsl:stylesheet>
