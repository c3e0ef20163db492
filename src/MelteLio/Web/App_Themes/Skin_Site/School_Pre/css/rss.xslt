<?xml version="1.0" encoding="utf-8"?>
<!-- The stylesheet the RSS feeds (/rss.xml, /rss/<channel>.xml) name: the channel title, then each item's title linked to its link, and its date. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="rss/channel/title" /></title></head>
      <body>
        <h1><xsl:value-of select="rss/channel/title" /></h1>
        <ul>
          <xsl:for-each select="rss/channel/item">
            <li><a href="{link}"><xsl:value-of select="title" /></a><xsl:text> </xsl:text><xsl:value-of select="pubDate" /></li>
          </xsl:for-each>
        </ul>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
