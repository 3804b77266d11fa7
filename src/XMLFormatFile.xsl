<?xml version="1.0" encoding="utf-8"?>
<!-- MetaScan XML format file: XMLFormat/Field to MetaScanFormat/Property -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/XMLFormat">
    <MetaScanFormat>
      <xsl:for-each select="Field">
        <Property name="{@name}"><xsl:value-of select="."/></Property>
      </xsl:for-each>
    </MetaScanFormat>
  </xsl:template>
</xsl:stylesheet>
