<?xml version="1.0" encoding="utf-8"?>
<!-- Keeps of the product configuration the settings a user sets: names, contact and power save. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:d="http://www.devices.example/schemas/ledm/2010/01/01">
  <xsl:template match="/d:ProductConfigDyn">
    <xsl:copy>
      <xsl:copy-of select="d:FriendlyName|d:AssetNumber|d:CompanyName|d:ContactPerson|d:PowerSaveTimeout" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
