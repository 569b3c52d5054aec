using System;
using System.Reflection;
using System.Xml;                           //XmlTextReader

public enum errorReturns 
{
	ASSEMBLY_NAME_INVALID		= -1,
	METHOD_NOT_FOUND			= -2,
	ASSEMBLY_NOT_FOUND			= -3,
	NAMESPACE_CLASS_NOT_FOUND	= -4,
	NAMESPACE_CLASS_FAILED		= -5,
	METHOD_FAILED				= -6
}
public enum loadTypes
{
	ASSEMBLY = 1,
	STRONG   = 2,
	VERSION  = 4,
	CULTURE  = 8,
	EVIDENCE = 16,
	FILEPATH = 32
}
namespace JaltaBex
{
    /// <summary>
    /// Reads a flat XML file of assembly settings; only the text of the last opened element is
    /// used, so nested elements need no particular path.
    /// </summary>
    public class AssemblyXML
    {
		public string		filePath = "";
		public string		Assembly = "";
		public string		Module = "";
		public string		StrongName = "";
		public string		Version = "";
		public string		Culture = "";
		public string		lastErrorMsg = "";
		XmlTextReader  		rdr;
		public string		lastTag = "";

		public AssemblyXML(string fileXML)
		{

			rdr = new XmlTextReader(fileXML);
			// Setting XmlResolver to null stops external DTDs and entities from being fetched
			// while the file is read.
			rdr.XmlResolver = null;
			try 
			{
				while(rdr.Read()) 
				{
					switch (rdr.NodeType) 
					{
						case XmlNodeType.Element:
							lastTag = rdr.Name;
							break;
						case XmlNodeType.Text:
							// A tag that appears more than once keeps its last text value; unknown
							// tags are ignored.
							if (lastTag == "Assembly")
							{
								Assembly = rdr.Value;
							}
							if (lastTag == "Module")
							{
								Module = rdr.Value;
							}
							if (lastTag == "StrongName")
							{
								StrongName = rdr.Value;
							}
							if (lastTag == "Version")
							{
								Version = rdr.Value;
							}
							if (lastTag == "Culture")
							{
								Culture = rdr.Value;
							}
							if (lastTag == "FilePath")
							{
								filePath = rdr.Value;
							}
							break;
						case XmlNodeType.CDATA:               /* do nothing */ break;
						case XmlNodeType.EntityReference:     /* do nothing */ break;
						case XmlNodeType.Entity:              /* do nothing */ break;
						case XmlNodeType.ProcessingInstruction:   /* do nothing */ break;
						case XmlNodeType.Comment:             /* do nothing */ break;
						case XmlNodeType.Document:            /* do nothing */ break;
						case XmlNodeType.DocumentType:        /* do nothing */ break;
						case XmlNodeType.DocumentFragment:    /* do nothing */ break;
						case XmlNodeType.Notation:            /* do nothing */ break;
						case XmlNodeType.Whitespace:          /* do nothing */ break;
						case XmlNodeType.SignificantWhitespace:
							/* do nothing */
							break;
						case XmlNodeType.EndElement:          /* do nothing */ break;
						case XmlNodeType.EndEntity:           /* do nothing */ break;
						case XmlNodeType.XmlDeclaration:      /* do nothing */ break;
					} //End of switch
				} // End of while read
				// The reader is closed only on the success path; if an exception is thrown, the
				// error text is recorded and the fields parsed so far stay as they are.
				if(rdr != null)
				{
					rdr.Close(); //free the resource
				}

			}// End of try
			catch(Exception e)
			{
				Exception	ex2;
		
				ex2 = e.InnerException;
				if (ex2 != null && ex2.Message.Length > 0 )
				{
					lastErrorMsg = ex2.Message;
				}
				else if (e.Message.Length > 0)
				{
					lastErrorMsg = e.Message;
				}
				else
				{
					lastErrorMsg = "XmlTextReader Failed " + fileXML;
				}
			}
		}
	}
}
public struct windowRect
{
	public int left;   // x position of upper-left corner
	public int top;   // y position of upper-left corner
	public int right;  // x position of lower-right corner
	public int bottom; // y position of lower-right corner
}
