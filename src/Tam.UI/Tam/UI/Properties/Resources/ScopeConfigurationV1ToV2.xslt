<?xml version="1.0" encoding="utf-8"?>
<!-- Upgrades a scope configuration of version 1 to version Scope.2.
     The format of version 1 is not known here, so this copies the document unchanged and only sets the Version attribute of the root element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="no" />
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
  <xsl:template match="/*/@Version">
    <xsl:attribute name="Version">Scope.2</xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
