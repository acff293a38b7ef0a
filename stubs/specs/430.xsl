<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in spec served by stubs/Services: the Form 940 e-file transmission (before 2011) in its plainest form, from the
     return's GSF (Builder94x.BuildFromGSF). Each part is written to its own file in the working directory by an
     exsl:document element (MultiXmlTextWriter) and named, in order, by a file element: the MIME header (mime94x.txt),
     the SOAP envelope with the transmission header and one origin header per return (envelope94x.xml; its ETIN and
     process type are the INSERT_ETIN / INSERT_PROCESS_TYPE that Builder94x fills in), then for each Form of the GSF its
     MIME part header (part94x-N.txt) and its return (return94x-N.xml). Builder94x joins them into output.txt, adds the
     closing boundary and totals the returns into tot.tmp. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:exsl="http://exslt.org/common" exclude-result-prefixes="exsl">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <Files94x SpecId="430" Jurisdiction="US-FEDERAL" MagMediaType="94X EFile" FileName="output.txt" FormName="940" Description="Form 940 e-file transmission">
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
              <TransmissionId>940-<xsl:for-each select="//Form[1]"><xsl:call-template name="ein"/></xsl:for-each></TransmissionId>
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
                  <OriginId>940-<xsl:value-of select="position()"/></OriginId>
                  <ReturnType>940</ReturnType>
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
            <xsl:with-param name="location" select="concat('940-', position())"/>
          </xsl:call-template>
        </exsl:document>
        <file Location="part94x-{position()}.txt"/>
        <exsl:document href="return94x-{position()}.xml" method="xml" encoding="utf-8" indent="yes">
          <ReturnData>
            <ReturnHeader94x>
              <OriginId>940-<xsl:value-of select="position()"/></OriginId>
              <ReturnType>940</ReturnType>
              <TaxPeriodEndDate><xsl:call-template name="periodEnd"/></TaxPeriodEndDate>
              <Business>
                <EIN><xsl:call-template name="ein"/></EIN>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'BusinessName1'"/><xsl:with-param name="id" select="'Name'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'BusinessName2'"/><xsl:with-param name="id" select="'TradeName'"/></xsl:call-template>
                <USAddress>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'AddressLine'"/><xsl:with-param name="id" select="'Address'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'City'"/><xsl:with-param name="id" select="'City'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'State'"/><xsl:with-param name="id" select="'State'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'ZIPCode'"/><xsl:with-param name="id" select="'Zip'"/></xsl:call-template>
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
            <IRS940>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'AmendedReturn'"/><xsl:with-param name="id" select="'AmendedIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'SuccessorEmployer'"/><xsl:with-param name="id" select="'SuccessorEmployerIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'NoPayments'"/><xsl:with-param name="id" select="'NoPaymentsIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FinalReturn'"/><xsl:with-param name="id" select="'FinalReturnIndicator'"/></xsl:call-template>
              <xsl:choose>
                <xsl:when test=".//FormBox[@BoxID='MultipleTaxStateIndicator'] = 'X'"><MultiStateCode>X</MultiStateCode></xsl:when>
                <xsl:otherwise><SingleStateCode><xsl:value-of select="concat(.//FormBox[@BoxID='TaxState1'], .//FormBox[@BoxID='TaxState2'])"/></SingleStateCode></xsl:otherwise>
              </xsl:choose>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'CreditReductionState'"/><xsl:with-param name="id" select="'CreditReductionStateIndicator'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalWages'"/><xsl:with-param name="id" select="'TotalEmployeeWages'"/></xsl:call-template>
              <ExemptWages>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'ExemptWagesAmt'"/><xsl:with-param name="id" select="'FUTAExemptWages'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'FringeBenefits'"/><xsl:with-param name="id" select="'FUTAExemptIndicator1'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'GroupTermLifeIns'"/><xsl:with-param name="id" select="'FUTAExemptIndicator2'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'RetirementPension'"/><xsl:with-param name="id" select="'FUTAExemptIndicator3'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'DependentCare'"/><xsl:with-param name="id" select="'FUTAExemptIndicator4'"/></xsl:call-template>
                <xsl:call-template name="el"><xsl:with-param name="name" select="'OtherExemption'"/><xsl:with-param name="id" select="'FUTAExemptIndicator5'"/></xsl:call-template>
              </ExemptWages>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'WagesOverLimit'"/><xsl:with-param name="id" select="'FUTAExcessWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalExemptWages'"/><xsl:with-param name="id" select="'TotalFUTAExemptWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalTaxableWages'"/><xsl:with-param name="id" select="'FUTATaxableWages'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FUTATaxBeforeAdjustments'"/><xsl:with-param name="id" select="'FUTATaxBeforeAdjustment'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'MaximumCreditAmount'"/><xsl:with-param name="id" select="'MaximumCreditAmount'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'FUTAAdjustmentAmount'"/><xsl:with-param name="id" select="'FUTAAdjustmentAmt'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'CreditReductionAmount'"/><xsl:with-param name="id" select="'CreditReductionAmount'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalTax'"/><xsl:with-param name="id" select="'FUTATaxAfterAdjustments'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalTaxDeposited'"/><xsl:with-param name="id" select="'TotalDeposits'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'BalanceDue'"/><xsl:with-param name="id" select="'BalanceDue'"/></xsl:call-template>
              <xsl:if test=".//FormBox[@BoxID='OverpaymentAmount'] &gt; 0">
                <Overpayment>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'Amount'"/><xsl:with-param name="id" select="'OverpaymentAmount'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'ApplyToNextReturn'"/><xsl:with-param name="id" select="'CreditElect'"/></xsl:call-template>
                  <xsl:call-template name="el"><xsl:with-param name="name" select="'Refund'"/><xsl:with-param name="id" select="'Refund'"/></xsl:call-template>
                </Overpayment>
              </xsl:if>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Quarter1Liability'"/><xsl:with-param name="id" select="'Quarter1Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Quarter2Liability'"/><xsl:with-param name="id" select="'Quarter2Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Quarter3Liability'"/><xsl:with-param name="id" select="'Quarter3Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'Quarter4Liability'"/><xsl:with-param name="id" select="'Quarter4Liability'"/></xsl:call-template>
              <xsl:call-template name="el"><xsl:with-param name="name" select="'TotalYearLiability'"/><xsl:with-param name="id" select="'TotalAnnualLiability'"/></xsl:call-template>
            </IRS940>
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

  <!-- The end of the tax year of the current Form's reporting date (MM/DD/YYYY or YYYY-MM-DD) as YYYY-12-31. -->
  <xsl:template name="periodEnd">
    <xsl:variable name="d" select="normalize-space(.//FormBox[@BoxID='HiddenReportingDate'])"/>
    <xsl:choose>
      <xsl:when test="contains($d, '/')"><xsl:value-of select="substring(substring-after(substring-after($d, '/'), '/'), 1, 4)"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="substring($d, 1, 4)"/></xsl:otherwise>
    </xsl:choose>
    <xsl:text>-12-31</xsl:text>
  </xsl:template>
</xsl:stylesheet>
