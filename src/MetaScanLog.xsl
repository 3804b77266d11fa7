<?xml version="1.0" encoding="utf-8"?>
<!-- Log of a MetaScan template conversion, as text -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:param name="selectedAgent"/>
  <xsl:param name="priorityDestination"/>
  <xsl:template match="/Template">
    <xsl:text>Template: </xsl:text><xsl:value-of select="Header/Name"/>
    <xsl:text>&#10;Agent: </xsl:text><xsl:value-of select="$selectedAgent"/>
    <xsl:text>&#10;Priority: </xsl:text><xsl:value-of select="$priorityDestination"/>
    <xsl:text>&#10;Queues converted: </xsl:text><xsl:value-of select="count(Queues/Queue)"/>
    <xsl:text>&#10;</xsl:text>
  </xsl:template>
</xsl:stylesheet>
