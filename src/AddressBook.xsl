<?xml version="1.0" encoding="utf-8"?>
<!-- Address book: AddressBook/Entry (Name, Email, Fax) to the target's Contacts/Contact -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/AddressBook">
    <Contacts count="{count(Entry)}">
      <xsl:for-each select="Entry">
        <Contact id="{position()}">
          <DisplayName><xsl:value-of select="Name"/></DisplayName>
          <MailAddress><xsl:value-of select="Email"/></MailAddress>
          <FaxNumber><xsl:value-of select="Fax"/></FaxNumber>
        </Contact>
      </xsl:for-each>
    </Contacts>
  </xsl:template>
</xsl:stylesheet>
