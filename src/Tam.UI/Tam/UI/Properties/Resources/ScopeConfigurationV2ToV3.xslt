<?xml version="1.0" encoding="utf-8"?>
<!-- Upgrades a scope configuration of version Scope.2 to version Scope.3.
     TamScope writes versions Scope.2, Scope.3 and Scope.4 with the same elements (only the trigger slopes and the addressing it saves with differ), so the document is copied unchanged and only the Version attribute of the root element is set. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="no" />
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
  <xsl:template match="/*/@Version">
    <xsl:attribute name="Version">Scope.3</xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
