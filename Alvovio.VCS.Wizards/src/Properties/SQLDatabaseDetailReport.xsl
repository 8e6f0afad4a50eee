<?xml version="1.0" encoding="utf-8"?>
<!-- Database detail report of the SQL wizard: SQLWizardStepRep.WriteXml to HTML. Each section's
     id is the path of its node in the page's tree: InstanceName, InstanceName\DatabaseName. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:r="http://tempuri.org/SQLWizardStepRep.xsd" exclude-result-prefixes="r">
  <xsl:output method="html" indent="yes"/>
  <xsl:key name="db" match="r:DataBase" use="r:InstanceName"/>
  <xsl:key name="file" match="r:DataFile" use="concat(r:InstanceName, '\', r:DatabaseName)"/>
  <xsl:template match="/">
    <html>
      <head>
        <title>SQL Server database detail</title>
        <style>body { font-family: Tahoma; font-size: 8pt } table { border-collapse: collapse } td, th { border: 1px solid #c0c0c0; padding: 2px 4px; text-align: left }</style>
      </head>
      <body>
        <xsl:apply-templates select="//r:SQLServer[r:IsSelected = 'true']"/>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="r:SQLServer">
    <div id="{r:InstanceName}">
      <h3>
        <img>
          <xsl:attribute name="src">
            <xsl:choose>
              <xsl:when test="r:IsDeepDiscoverySuccess != 'true'">SQL_server_instance_warning.gif</xsl:when>
              <xsl:when test="r:IsStorageValid != 'true'">SQL_server_instance_error.gif</xsl:when>
              <xsl:otherwise>SQL_server_instance.gif</xsl:otherwise>
            </xsl:choose>
          </xsl:attribute>
        </img>
        <xsl:text> </xsl:text><xsl:value-of select="r:InstanceName"/>
        <xsl:text> (</xsl:text><xsl:value-of select="r:SQLVersion"/><xsl:text>)</xsl:text>
      </h3>
      <xsl:if test="r:IsDeepDiscoverySuccess != 'true'">
        <p>The databases of this instance could not be discovered.</p>
      </xsl:if>
      <xsl:apply-templates select="key('db', r:InstanceName)"/>
    </div>
  </xsl:template>
  <xsl:template match="r:DataBase">
    <div id="{r:InstanceName}\{r:DatabaseName}">
      <h4>
        <img>
          <xsl:attribute name="src">
            <xsl:choose>
              <xsl:when test="r:IsStorageValid = 'true'">database.gif</xsl:when>
              <xsl:otherwise>database_error.gif</xsl:otherwise>
            </xsl:choose>
          </xsl:attribute>
        </img>
        <xsl:text> </xsl:text><xsl:value-of select="r:DatabaseName"/>
      </h4>
      <table>
        <tr><th>Type</th><th>Path</th><th>On shared storage</th></tr>
        <xsl:for-each select="key('file', concat(r:InstanceName, '\', r:DatabaseName))">
          <tr>
            <td><xsl:value-of select="r:Type"/></td>
            <td><xsl:value-of select="r:FilePath"/></td>
            <td>
              <img>
                <xsl:attribute name="src">
                  <xsl:choose>
                    <xsl:when test="r:IsStorageValid = 'true'">tick.gif</xsl:when>
                    <xsl:otherwise>cross.gif</xsl:otherwise>
                  </xsl:choose>
                </xsl:attribute>
              </img>
            </td>
          </tr>
        </xsl:for-each>
      </table>
    </div>
  </xsl:template>
</xsl:stylesheet>
