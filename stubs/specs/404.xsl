<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: the Form 941 e-file transmission (with Schedule B and Schedule R) in its
     plainest form, from the return's GSF (Builder94x.BuildFromGSF). Each part is written to its own file in the working
     directory by an exsl:document element (MultiXmlTextWriter) and named, in order, by a file element: the MIME header
     (mime94x.txt), the SOAP envelope with the transmission header and one origin header per return (envelope94x.xml; its
     ETIN and process type are the INSERT_ETIN / INSERT_PROCESS_TYPE that Builder94x fills in), then for each Form of the
     GSF its MIME part header (part94x-N.txt) and its return (return94x-N.xml: IRS941, then IRS941ScheduleB when the GSF
     has a Schedule B page and IRS941ScheduleR last when it has a Schedule R page, where Builder94x stops totalling).
     Builder94x joins them into output.txt, adds the closing boundary and totals the returns into tot.tmp. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:exsl="http://exslt.org/common" exclude-result-prefixes="exsl">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <Files94x SpecId="404" Jurisdiction="US-FEDERAL" MagMediaType="94X EFile" FileName="output.txt" FormName="941" Description="Form 941 e-file transmission">
      <exsl:document href="mime94x.txt" method="text">
        <xsl:text>MIME-Version: 1.0&#13;&#10;Content-Type: Multipart/Related; boundary=MIME94xBoundary; type=text/xml;&#13;&#10;X-eFileRoutingCode: 94x&#13;&#10;&#13;&#10;</xsl:text>
        <xsl:call-template name="part">
          <xsl:with-param name="location" select="'Envelope94x'"/>
        </xsl:call-template>
      </exsl:document>
      <file Location="mime94x.txt"/>
      <exsl:document href="envelope94x.xml" method="xml" encoding="utf-8" indent="yes">
        <SOAP:Envelope xmlns:SOAP="http://schemas.xmlsoap.org/soap/envelope/" xmlns:efile="http://www.irs.gov/efile">
          <SOAP:Header>
            <efile:TransmissionHeader>
              <TransmissionId>941-<xsl:for-each select="//Form[1]"><xsl:call-template name="ein"/></xsl:for-each></TransmissionId>
              <Transmitter>
                <ETIN>INSERT_ETIN</ETIN>
              </Transmitter>
              <ProcessType>INSERT_PROCESS_TYPE</ProcessType>
            </efile:TransmissionHeader>
          </SOAP:Header>
          <SOAP:Body>
            <efile:OriginHeaders>
              <xsl:for-each select="//Form">
                <ReturnOriginHeader>
                  <OriginId>941-<xsl:value-of select="position()"/></OriginId>
                  <ReturnType>941</ReturnType>
                  <TaxPeriodEndDate><xsl:call-template name="periodEnd"/></TaxPeriodEndDate>
                  <EIN><xsl:call-template name="ein"/></EIN>
                </ReturnOriginHeader>
              </xsl:for-each>
            </efile:OriginHeaders>
          </SOAP:Body>
        </SOAP:Envelope>
      </exsl:document>
      <file Location="envelope94x.xml"/>
      <xsl:for-each select="//Form">
        <exsl:document href="part94x-{position()}.txt" method="text">
          <xsl:call-template name="part">
            <xsl:with-param name="location" select="concat('941-', position())"/>
          </xsl:call-template>
        </exsl:document>
        <file Location="part94x-{position()}.txt"/>
        <exsl:document href="return94x-{position()}.xml" method="xml" encoding="utf-8" indent="yes">
          <ReturnData>
            <ReturnHeader94x>
              <OriginId>941-<xsl:value-of select="position()"/></OriginId>
              <ReturnType>941</ReturnType>
              <TaxPeriodEndDate><xsl:call-template name="periodEnd"/></TaxPeriodEndDate>
              <Business>
                <EIN><xsl:call-template name="ein"/></EIN>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'BusinessName1'"/><xsl:with-param name="id" select="'Name'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'BusinessName2'"/><xsl:with-param name="id" select="'TradeName'"/></xsl:call-template>
                <USAddress>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'AddressLine'"/><xsl:with-param name="id" select="'cAddress'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'City'"/><xsl:with-param name="id" select="'cCity'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'State'"/><xsl:with-param name="id" select="'cState'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'ZIPCode'"/><xsl:with-param name="id" select="'cZip'"/></xsl:call-template>
                </USAddress>
              </Business>
              <xsl:if test=".//FormBox[@BoxID='DesigneeIndicator'] = 'X'">
                <ThirdPartyDesignee>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'DesigneeName'"/><xsl:with-param name="id" select="'DesigneeName'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'DesigneePhone'"/><xsl:with-param name="id" select="'DesigneePhone'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'DesigneePIN'"/><xsl:with-param name="id" select="'DesigneePin'"/></xsl:call-template>
                </ThirdPartyDesignee>
              </xsl:if>
              <Signer>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'Name'"/><xsl:with-param name="id" select="'SignerName'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'Title'"/><xsl:with-param name="id" select="'SignerTitle'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'Phone'"/><xsl:with-param name="id" select="'SignerPhone'"/></xsl:call-template>
              </Signer>
            </ReturnHeader94x>
            <IRS941>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NumberOfEmployees'"/><xsl:with-param name="id" select="'NumberOfEmployees'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalWages'"/><xsl:with-param name="id" select="'TotalWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalIncomeTaxWithheld'"/><xsl:with-param name="id" select="'TotalIncomeTaxWithheld'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'WagesNotSubjToSSMedicareTax'"/><xsl:with-param name="id" select="'WagesNotSubjectToSSMedicareIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxableSocialSecurityWages'"/><xsl:with-param name="id" select="'TaxableSocialSecurityWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxOnSocialSecurityWages'"/><xsl:with-param name="id" select="'TaxOnSocialSecurityWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxableSocialSecurityTips'"/><xsl:with-param name="id" select="'TaxableSocialSecurityTips'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxOnSocialSecurityTips'"/><xsl:with-param name="id" select="'TaxOnSocialSecurityTips'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxableMedicareWagesTips'"/><xsl:with-param name="id" select="'TaxableMedicareWagesTips'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TaxOnMedicareWagesTips'"/><xsl:with-param name="id" select="'TaxOnMedicareWagesTips'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalSocialSecurityMedTaxes'"/><xsl:with-param name="id" select="'TotalSocialSecurityMedTaxes'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NumberOfQualifiedEmployees'"/><xsl:with-param name="id" select="'HIREQualifiedEmployees'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'ExemptWages'"/><xsl:with-param name="id" select="'HIREExemptWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'EmployersSSExemption'"/><xsl:with-param name="id" select="'EmployersSSExemption'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalTaxesBeforeAdjustmentsAmt'"/><xsl:with-param name="id" select="'TotalTaxesBeforeAdjustmentsAmt'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FractionsOfCentsAdjustment'"/><xsl:with-param name="id" select="'FractionsOfCentsAdjustment'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'SickPayAdjustment'"/><xsl:with-param name="id" select="'SickPayAdjustment'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TipsGroupTermLifeInsAdjAmount'"/><xsl:with-param name="id" select="'TipsGroupTermLifeInsAdjAmount'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalAdjustments'"/><xsl:with-param name="id" select="'TotalAdjustments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalTax'"/><xsl:with-param name="id" select="'TotalTaxAfterAdjustments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'AdvanceEarnedIncomeCreditPymts'"/><xsl:with-param name="id" select="'AdvanceEICPayments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NetTaxes'"/><xsl:with-param name="id" select="'TotalTax'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalDepositsOverpaymentForQtr'"/><xsl:with-param name="id" select="'TotalDepositsOverpaymentForQtr'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'COBRAPremiumPayments'"/><xsl:with-param name="id" select="'COBRApayments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NumberOfRecipients'"/><xsl:with-param name="id" select="'COBRAassistanceRecipients'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NumberOfQualifiedEmployeesMarch19'"/><xsl:with-param name="id" select="'HIREQualifiedEmployeesMarch19'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'ExemptWagesMarch19'"/><xsl:with-param name="id" select="'HIREExemptWagesMarch19'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'EmployersSSExemptionMarch19'"/><xsl:with-param name="id" select="'EmployersSSExemptionMarch19'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalPaymentsAndCredits'"/><xsl:with-param name="id" select="'TotalPayments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'BalanceDue'"/><xsl:with-param name="id" select="'BalanceDue'"/></xsl:call-template>
              <xsl:if test=".//FormBox[@BoxID='OverpaymentAmount'] &gt; 0">
                <Overpayment>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'Amount'"/><xsl:with-param name="id" select="'OverpaymentAmount'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'ApplyToNextReturn'"/><xsl:with-param name="id" select="'CreditElect'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'Refund'"/><xsl:with-param name="id" select="'Refund'"/></xsl:call-template>
                </Overpayment>
              </xsl:if>
              <DepositStateCode><xsl:value-of select="concat(.//FormBox[@BoxID='DepositStateCode1'], .//FormBox[@BoxID='DepositStateCode2'])"/></DepositStateCode>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'LessThan2500'"/><xsl:with-param name="id" select="'LessThan2500Indicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'MonthlyScheduleDepositor'"/><xsl:with-param name="id" select="'MonthlyScheduleDepositor'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Month1Liability'"/><xsl:with-param name="id" select="'Month1Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Month2Liability'"/><xsl:with-param name="id" select="'Month2Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Month3Liability'"/><xsl:with-param name="id" select="'Month3Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalQuarterLiability'"/><xsl:with-param name="id" select="'TotalQuarterLiability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'SemiweeklyScheduleDepositor'"/><xsl:with-param name="id" select="'SemiweeklyScheduleDepositor'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FinalReturn'"/><xsl:with-param name="id" select="'FinalReturnIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FinalWagesPaidDate'"/><xsl:with-param name="id" select="'FinalWagesPaidDate'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'SeasonalEmployer'"/><xsl:with-param name="id" select="'SeasonalEmployerIndicator'"/></xsl:call-template>
            </IRS941>
            <xsl:for-each select="Page[@Number='3']">
              <IRS941ScheduleB>
                <xsl:for-each select="FormBox[contains('ABC', substring(@BoxID, 1, 1)) and string(number(substring(@BoxID, 2))) != 'NaN' and normalize-space(.) != '']">
                  <DailyLiability Month="{string-length(substring-before('ABC', substring(@BoxID, 1, 1))) + 1}" Day="{substring(@BoxID, 2)}"><xsl:value-of select="normalize-space(.)"/></DailyLiability>
                </xsl:for-each>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalMonth1Liability'"/><xsl:with-param name="id" select="'FirstMonthTotal'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalMonth2Liability'"/><xsl:with-param name="id" select="'SecondMonthTotal'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalMonth3Liability'"/><xsl:with-param name="id" select="'ThirdMonthTotal'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalQuarterLiability'"/><xsl:with-param name="id" select="'QuarterTotal'"/></xsl:call-template>
              </IRS941ScheduleB>
            </xsl:for-each>
            <xsl:for-each select="Page[@Number='4']">
              <IRS941ScheduleR>
                <xsl:for-each select="FormBox[starts-with(@BoxID, 'ClientEIN')]">
                  <xsl:variable name="n" select="substring-after(@BoxID, 'ClientEIN')"/>
                  <Client>
                    <EIN><xsl:value-of select="."/></EIN>
                    <Wages><xsl:value-of select="../FormBox[@BoxID = concat('ClientWages', $n)]"/></Wages>
                    <IncomeTaxWithheld><xsl:value-of select="../FormBox[@BoxID = concat('ClientWithheld', $n)]"/></IncomeTaxWithheld>
                    <SocialSecurityMedicareTaxes><xsl:value-of select="../FormBox[@BoxID = concat('ClientSSMCTaxes', $n)]"/></SocialSecurityMedicareTaxes>
                    <AdvanceEICPayments><xsl:value-of select="../FormBox[@BoxID = concat('ClientAEIPayments', $n)]"/></AdvanceEICPayments>
                    <Liability><xsl:value-of select="../FormBox[@BoxID = concat('ClientLiability', $n)]"/></Liability>
                    <Deposits><xsl:value-of select="../FormBox[@BoxID = concat('ClientPayments', $n)]"/></Deposits>
                  </Client>
                </xsl:for-each>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateWages'"/><xsl:with-param name="id" select="'TotalWagesR1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateIncomeTaxWithheld'"/><xsl:with-param name="id" select="'TotalWithheldR1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateSocialSecurityMedicareTaxes'"/><xsl:with-param name="id" select="'TotalSSMCTaxesR1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateAdvanceEICPayments'"/><xsl:with-param name="id" select="'TotalAEIPaymentsR1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateLiability'"/><xsl:with-param name="id" select="'TotalTaxesR1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'AggregateDeposits'"/><xsl:with-param name="id" select="'TotalDepositsR1'"/></xsl:call-template>
              </IRS941ScheduleR>
            </xsl:for-each>
          </ReturnData>
        </exsl:document>
        <file Location="return94x-{position()}.xml"/>
      </xsl:for-each>
    </Files94x>
  </xsl:template>

  <!-- The header of one MIME part (its content follows). -->
  <xsl:template name="part">
    <xsl:param name="location"/>
    <xsl:text>--MIME94xBoundary&#13;&#10;Content-Type: text/xml; charset=UTF-8&#13;&#10;Content-Transfer-Encoding: 8bit&#13;&#10;Content-Location: </xsl:text>
    <xsl:value-of select="$location"/>
    <xsl:text>&#13;&#10;&#13;&#10;</xsl:text>
  </xsl:template>

  <!-- The element $name holding the value of the current Form's box $id, left out when the box is blank. -->
  <xsl:template name="el">
    <xsl:param name="name"/>
    <xsl:param name="id"/>
    <xsl:variable name="v" select="normalize-space(.//FormBox[@BoxID = $id])"/>
    <xsl:if test="$v != ''">
      <xsl:element name="{$name}"><xsl:value-of select="$v"/></xsl:element>
    </xsl:if>
  </xsl:template>

  <!-- The current Form's EIN from its nine digit boxes. -->
  <xsl:template name="ein">
    <xsl:for-each select=".//FormBox[@BoxID='EIN1' or @BoxID='EIN2' or @BoxID='EIN3' or @BoxID='EIN4' or @BoxID='EIN5' or @BoxID='EIN6' or @BoxID='EIN7' or @BoxID='EIN8' or @BoxID='EIN9']">
      <xsl:sort select="@BoxID"/>
      <xsl:value-of select="normalize-space(.)"/>
    </xsl:for-each>
  </xsl:template>

  <!-- The current Form's reporting date (the quarter's end; MM/DD/YYYY or YYYY-MM-DD) as YYYY-MM-DD. -->
  <xsl:template name="periodEnd">
    <xsl:variable name="d" select="normalize-space(.//FormBox[@BoxID='HiddenReportingDate'])"/>
    <xsl:choose>
      <xsl:when test="contains($d, '/')">
        <xsl:value-of select="substring(substring-after(substring-after($d, '/'), '/'), 1, 4)"/>
        <xsl:value-of select="concat('-', format-number(substring-before($d, '/'), '00'))"/>
        <xsl:value-of select="concat('-', format-number(substring-before(substring-after($d, '/'), '/'), '00'))"/>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="substring($d, 1, 10)"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
