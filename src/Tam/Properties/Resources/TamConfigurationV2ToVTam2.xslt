<?xml version="1.0" encoding="utf-8"?>
<!-- Upgrades a TAM configuration of version 2.0.0.0 to version Tam.2.
     The format of version 2.0.0.0 is not known here, so this copies the document unchanged and only
     sets the Version attribute of the root element to Tam.2. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="no" />
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
  <xsl:template match="/*/@Version">
    <xsl:attribute name="Version">Tam.2</xsl:attribute>
  </xsl:template>
</xsl:stylesheet>
