<?xml version="1.0" encoding="utf-8"?>
<!-- Template: Template (Header, Queues/Queue) to the target's TemplateGroup -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/Template">
    <TemplateGroup>
      <Properties>
        <TemplateName><xsl:value-of select="Header/Name"/></TemplateName>
        <ColorMode><xsl:value-of select="Header/ColorMode"/></ColorMode>
      </Properties>
      <Queues>
        <xsl:for-each select="Queues/Queue">
          <Queue>
            <QueueName><xsl:value-of select="Name"/></QueueName>
            <Resolution><xsl:value-of select="Resolution"/></Resolution>
            <Agent><xsl:value-of select="Destination"/></Agent>
          </Queue>
        </xsl:for-each>
      </Queues>
    </TemplateGroup>
  </xsl:template>
</xsl:stylesheet>
