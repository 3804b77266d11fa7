<?xml version="1.0" encoding="utf-8"?>
<!-- MetaScan template: Template to MetaScanTemplate with the chosen agent and save priority -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:param name="selectedAgent"/>
  <xsl:param name="priorityDestination"/>
  <xsl:template match="/Template">
    <MetaScanTemplate name="{Header/Name}">
      <Agent><xsl:value-of select="$selectedAgent"/></Agent>
      <Priority><xsl:value-of select="$priorityDestination"/></Priority>
      <xsl:for-each select="Queues/Queue">
        <Step name="{Name}" resolution="{Resolution}" destination="{Destination}"/>
      </xsl:for-each>
    </MetaScanTemplate>
  </xsl:template>
</xsl:stylesheet>
