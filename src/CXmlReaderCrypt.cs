/*
 * Holds a protected XmlReader field for subclasses; the constructor sets nothing.
 */
using System.Xml;

internal class CXmlReaderCrypt
{
    protected XmlReader oXmlReader;

    public CXmlReaderCrypt()
    {
    }
}
