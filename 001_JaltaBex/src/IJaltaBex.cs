/*
 * Exposes a COM-visible bridge that loads a .NET assembly, creates an instance of a named class,
 * calls its methods or reads and writes its fields by name, and hands the values to a COM
 * parameter store. The constructor finds the host module's directory and reads extra callback
 * search directories from NetEvents.ini in that directory. LoadEntity must run before
 * LoadNameSpaceClass, which sets the instance that ExecFunction, GetContainer and LoadContainer
 * work on. GetContainer must come before LoadContainer, FocusFirstCTL and SetCtlTab, and
 * JaltaBexDispose unhooks callbacks and releases the container. Failures come back as negative
 * errorReturns codes, with the text kept for GetLastErrorMessage.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;       //ClassInterface,Guid
using System.Security.Policy;	            //Evidence
using System.Windows.Forms;					//Control
using System.Collections;                   //IEnumerator
using System.Configuration.Assemblies;	    //AssemblyHashAlgorithm
using System.Runtime.Remoting;	            //ObjectHandle
using System.Globalization;	                //CultureInfo
using System.IO;                            //File
using System.Xml;                           //XmlTextReader

namespace JaltaBex
{
    /// <summary>
    /// AutoDual gives COM clients a dual interface built from the public members, and the fixed
    /// Guid keeps the class identity stable across registrations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EB7A2A6C-A848-3e75-9027-6FB42D84C919")]
	public class IJaltaBex
	{
		string errClassNotFound;		//A 'SET-ERROR' with this message will be triggered, when Class is not found by .NET engine
		
		/// <summary>
		/// Set by LoadEntity; LoadNameSpaceClass looks types up in it and ExecFunction passes it to
		/// AssemBio.
		/// </summary>
		Assembly			assy;
		/// <summary>
		/// Set only when LoadEntity gets a module name that differs from the assembly's file name;
		/// when non-null, LoadNameSpaceClass looks types up here instead of in assy.
		/// </summary>
		Module				loadedModule;
		/// <summary>
		/// COM type and instance of the parameter store, created on the first ExecFunction that
		/// reaches the marshalling step and reused after that.
		/// </summary>
		Type 				MrMarshal;
		object 				MrMarshalObj;
		/// <summary>
		/// Created by GetContainer; LoadContainer, FocusFirstCTL and SetCtlTab read it, and
		/// JaltaBexDispose releases it.
		/// </summary>
		CContainment 		containerObj;
		/// <summary>
		/// Class name from the last LoadNameSpaceClass that found its type; ExecFunction uses it to
		/// find methods.
		/// </summary>
		string 				ProgID_Class;
		/// <summary>
		/// Callback object created by LoadEventHandlers; when non-null, JaltaBexDispose calls its
		/// UnHookHandlers.
		/// </summary>
		object				loadedeventObj;
		object				loadedObject;
		Type				eventType;
		string				moduleFilePath;
		/// <summary>
		/// Ordered directory list searched for callback assemblies; the first null slot ends the
		/// list.
		/// </summary>
		string[]			eventPaths;
		string				lastErrorMsg;
		/// <summary>
		/// A field rather than a local so its value after the read loop shows how many ini lines
		/// were stored.
		/// </summary>
		int					i;

        /// <summary>
        /// The ANSI entry points write and read single-byte strings, which is why callers pass byte
        /// buffers cast to char pointers.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        extern unsafe static int GetModuleFileName(UInt32 handle, char* lpName, UInt32 size);
        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        extern static UInt32 GetModuleHandle(IntPtr pModName);
        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        extern unsafe static bool SetCurrentDirectory(char* pPath);

        /// <summary>
        /// GetModulePath has to run first, because both the VarCallBack.dll path and the
        /// NetEvents.ini path are built from moduleFilePath.
        /// </summary>
        public IJaltaBex()
		{
			Stream  		streamEventIni = null;
			string			eventIni;
			string  		moduleFile;
		
		
			assy 			= null;
			containerObj 	= null;
			loadedeventObj 	= null;
			loadedModule 	= null;
			errClassNotFound = "Namespace - Class Not Found ";
			MrMarshalObj 	= null;
			
			GetModulePath();

			eventIni = moduleFilePath;
			eventIni += "\\VarCallBack.dll";
			try
			{
				// The handle is not kept, and any failure is ignored.
				ObjectHandle	loadHandle = Activator.CreateInstanceFrom( eventIni, null );
			}
			catch
			{
                //Installations may not have this assembly and caller does not need it for this to work
			}
			// Slot 0 is preset so that, when NetEvents.ini is missing and the open throws, the
			// module directory is still the one searched.
			eventPaths = new string[64];
			TextReader rdr = null;
			eventPaths[0] = moduleFilePath;
			// With an empty module path, slot 0 stays "" and slot 1 is null, so LoadEventHandlers
			// searches no directory.
			if (moduleFilePath.Length != 0)
			{
				eventIni = moduleFilePath;
				eventIni += "\\NetEvents.ini";
				try
				{
					streamEventIni = new FileStream(eventIni,FileMode.Open,FileAccess.Read,FileShare.Read);
					rdr = new StreamReader(streamEventIni);
					// Example: an ini with two lines fills slots 0 and 1, ReadLine returns null
					// into slot 2, and the loop exits with i = 2. The module directory then goes
					// into slot 2, so it is searched after the ini directories.
					for (i = 0; i < eventPaths.Length; i++)
					{
						eventPaths[i] = rdr.ReadLine();
						if (eventPaths[i] == null)
						{
							rdr.Close();
							streamEventIni.Close();
							break;
						}
					}
					// When all 64 lines are non-null, no slot is left, so the module directory is
					// not added and the message is recorded.
					if (i == eventPaths.Length)
					{
						lastErrorMsg = "EventIni path array max exceeded ";
						lastErrorMsg += eventPaths.Length;
					}
					else
					{
						eventPaths[i] = moduleFilePath;
					}
				}
				catch(EndOfStreamException)
				{
					rdr.Close();
					streamEventIni.Close();
				}
				catch(Exception)
				{
				}
			}
		}

		/// <summary>
		/// Unhooks the callbacks from loadedObject before releasing the container, then drops the
		/// container reference so the FocusFirstCTL and SetCtlTab checks see null.
		/// </summary>
		public void JaltaBexDispose()
		{
			MethodInfo		scrapit;
			Object[]		eParamV = new Object[1];
			

			if (loadedeventObj != null)
			{
				scrapit = eventType.GetMethod("UnHookHandlers");
				eParamV[0] = loadedObject;
				// UnHookHandlers takes the same object that SetupHandlers got in
				// LoadEventHandlers.
				scrapit.Invoke(loadedeventObj, eParamV);
			}
			if(containerObj == null)
			{
				return;
			}
			try
			{
				containerObj.Scrapit();
				// After Scrapit, the container's finalizer is not run.
				GC.SuppressFinalize(containerObj);
				containerObj = null;
			}
			catch(Exception e)
			{
				Exception	ex2;
				
				// Prefers the inner exception's message, falls back to the outer one, and uses a
				// fixed text only when both are empty.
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
					lastErrorMsg = "JaltaBexDispose Failed";
				}
			}
		}
		/// <summary>
		/// LoadEntity sets this to the assembly name while it loads and clears it on success. Other
		/// methods only overwrite it when they fail.
		/// </summary>
		public string GetLastErrorMessage()
		{
			return lastErrorMsg;
		}
		/// <summary>
		/// Returns 0 on success or ASSEMBLY_NOT_FOUND (-3). The load goes by display name first,
		/// then falls back to a DLL in the module directory.
		/// </summary>
		public int LoadEntity(string assemblyName, string strongName, string filePath, 
							  string assemblyVersion, string culture, string evidence, 
							  string moduleName)
		{
			AssemblyName 		asyName	= new AssemblyName();
			System.Text.StringBuilder	sb = new System.Text.StringBuilder(256);
			String 		delimiter	= ", ";
			Evidence 	eDTL 		= null;
			int 		j;
			int			idx;
			loadTypes	lt 			= 0;
			string 		fullname;
			string 		fullpath;
			byte[]		nReadV		= new byte[8];
			byte	    byte1;
			byte		byte2;
			byte		return_byte;
			string		codeBase;
			AssemblyXML		axml;


			// A non-empty filePath names an XML descriptor read by AssemblyXML.
			if(filePath.Length > 0)
			{
				axml = new AssemblyXML(filePath);
				// A FilePath element in the XML loads that file directly and returns, so the other
				// XML values and arguments are not used.
				if(axml.filePath.Length > 0)
				{
					try
					{
						assy = Assembly.LoadFrom(axml.filePath);
					}
					catch(Exception)
					{
						assy = null;
					}
					if(assy == null)
					{
						lastErrorMsg = axml.Assembly + " Assembly not found";
						return (int)errorReturns.ASSEMBLY_NOT_FOUND;
					}
					return 0;
				}
				// A parse error in the descriptor ends the call with the parser's message.
				if (axml.lastErrorMsg != null && axml.lastErrorMsg.Length > 0)
				{
					lastErrorMsg = axml.lastErrorMsg;
					return (int)errorReturns.ASSEMBLY_NOT_FOUND;
				}
				// Each XML value replaces its argument only when the value is non-empty.
				if(axml.Assembly.Length > 0)
				{
					assemblyName = axml.Assembly;
				}
				if(axml.StrongName.Length > 0)
				{
					strongName = axml.StrongName;
				}
				if(axml.Version.Length > 0)
				{
					assemblyVersion = axml.Version;
				}
				if(axml.Culture.Length > 0)
				{
					culture = axml.Culture;
				}
				filePath = "";
			}
			if(assemblyName.Length > 0)
			{
				lt |= loadTypes.ASSEMBLY;
				// Hyphens become underscores here, as they do for class and method names in the
				// other entry points.
				assemblyName = assemblyName.Replace('-', '_');
				asyName.Name = assemblyName;
			}
			//Convert strongname into bytes and add to AssemblyName object
			int		iOdd = 0;
			j = 0;				
			// Parses the token as hex, two characters per byte, filling the eight-byte array in
			// order, so sixteen characters are expected.
			if(strongName.Length > 0)
			{
				lt |= loadTypes.STRONG;
				byte1 = 0;
				for(idx = 0; idx < strongName.Length; idx++)
				{
					// An even index gives the high nibble, and an odd index gives the low nibble
					// and writes the finished byte; 'b' then '7' gives 0xB0 | 0x07 = 0xB7.
					iOdd = idx % 2;				//Alternate each two chars, for each byte
					switch(strongName[idx])
					{
						case 'a':
							if(iOdd == 0)
							{
								byte1 = 160;
							}
							else
							{
								byte2 = 10;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						case 'b':
							if(iOdd == 0)
							{
								byte1 = 176;
							}
							else
							{
								byte2 = 11;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						case 'c':
							if(iOdd == 0)
							{
								byte1 = 192;
							}
							else
							{
								byte2 = 12;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						case 'd':
							if(iOdd == 0)
							{
								byte1 = 208;
							}
							else
							{
								byte2 = 13;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						case 'e':
							if(iOdd == 0)
							{
								byte1 = 224;
							}
							else
							{
								byte2 = 14;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						case 'f':
							if(iOdd == 0)
							{
								byte1 = 240;
							}
							else
							{
								byte2 = 15;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
						default:
							// 0-9
							if(iOdd == 0)
							{
								// Takes the low four bits of the character code as the high
								// nibble: '3' is 0x33, masked to 0x03, then shifted to 0x30.
								byte1 = (byte)(strongName[idx]);
								byte1 &= 0x0f;
								byte1 <<= 4;
							}
							else
							{
								byte2 = (byte)(strongName[idx]);
								byte2 &= 0x0f;
								return_byte = (byte)(byte1 | byte2);
								nReadV[j++] = return_byte;
							}
							break;
					}	//End-Switch
				}		//End-For
		        asyName.HashAlgorithm = AssemblyHashAlgorithm.SHA1;
				asyName.SetPublicKeyToken(nReadV);
			}			//End-if-strongname
			// The Version constructor throws on a malformed string, and this call is outside any
			// try.
			if(assemblyVersion.Length > 0)
			{
				lt |= loadTypes.VERSION;
				asyName.Version = new Version(assemblyVersion);
			}
			if(evidence.Length > 0)
			{
				lt |= loadTypes.EVIDENCE;
				eDTL = new Evidence();
				// The evidence string is added as an assembly evidence object and used with the
				// Load overload below.
				eDTL.AddAssembly(evidence);
			}
			if(((loadTypes)lt & loadTypes.STRONG) > 0 ||
			   ((loadTypes)lt & loadTypes.VERSION) > 0 ||
		       ((loadTypes)lt & loadTypes.CULTURE) > 0 ||
		       ((loadTypes)lt & loadTypes.EVIDENCE) > 0)
		    {
				sb.Append(assemblyName);
				sb.Append(delimiter);
				sb.Append("Version=");
				sb.Append(assemblyVersion);
				sb.Append(delimiter);
				sb.Append("publicKeyToken=");
				sb.Append(strongName);
				sb.Append(delimiter);
				sb.Append("culture=");
				sb.Append(culture);
				fullname = sb.ToString();
		        // Keeps the name in lastErrorMsg so the "Assembly not found" text below can
		        // include it.
		        lastErrorMsg = sb.ToString();
		    }
		    else
		    {
				fullname = assemblyName;
		        lastErrorMsg = assemblyName;
		    }
			try
			{
				if(eDTL == null)
				{
					assy = Assembly.Load(fullname);
				}
				else
				{
					assy = Assembly.Load(fullname, eDTL);
				}
			}
			catch(Exception)
			{
				assy = null;
			}
			// Fallback path, e.g. moduleFilePath "C:\App" and name "Foo_Bar" give
			// "C:\App\Foo_Bar.dll".
			if(assy == null)
			{
				//Search working directory
				fullpath = moduleFilePath + "\\" + assemblyName + ".dll";
				try
				{
					assy = Assembly.LoadFrom(fullpath);
				}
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
						lastErrorMsg = "Assembly not found " + fullpath;
					}
					return (int)errorReturns.ASSEMBLY_NOT_FOUND;
				}
				if(assy == null)
				{
					string	er1;

					er1 = lastErrorMsg + " Assembly not found";
					lastErrorMsg = er1;
					return (int)errorReturns.ASSEMBLY_NOT_FOUND;
				}
			}
			// Check to see if it's a module request
			asyName = assy.GetName();
			idx = asyName.CodeBase.LastIndexOf('/');
			if(idx != -1)
			{
				codeBase = asyName.CodeBase.Substring(idx + 1);
			}
			else
			{
				codeBase = asyName.CodeBase;
			}
			// The comparison ignores case. A module name equal to the assembly's file name loads
			// no separate module.
			if(moduleName != null && moduleName.Length > 0 &&
               String.Compare(moduleName, codeBase, true) != 0)
			{
				// The module is not the same as the assembly
				try
				{
					loadedModule = assy.GetModule(moduleName);
				}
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
						lastErrorMsg = "LoadModule Failed " + moduleName;
					}
					return (int)errorReturns.ASSEMBLY_NOT_FOUND;
				}
			}
			// Success leaves no error text behind.
			lastErrorMsg = "";
			return 0;
		}

		/// <summary>
		/// Returns 0, NAMESPACE_CLASS_NOT_FOUND (-4), NAMESPACE_CLASS_FAILED (-5), or the result of
		/// LoadEventHandlers.
		/// </summary>
		public int LoadNameSpaceClass(
								string 	NameSpace_Class,
                                int 	NoLoad,
                                int 	CtlInfoHandle,
                                [In, MarshalAs(UnmanagedType.SafeArray, 
                                SafeArraySubType=VarEnum.VT_VARIANT)]
                                ref object[] pArameters)
		{
			Type	classType;
            int BindResult = 0;
			
			NameSpace_Class = NameSpace_Class.Replace('-', '_');
			if(loadedModule == null)
			{
				// The lookup ignores case and returns null instead of throwing when the type is
				// missing.
				classType = assy.GetType(NameSpace_Class, false, true);
			}
			else
			{
				classType = loadedModule.GetType(NameSpace_Class, false, true);
			}
			try
			{
				// A non-zero NoLoad only checks that the type exists and records its name;
				// loadedObject keeps its previous value.
				if (NoLoad == 0 && classType != null)
				{
					// NonPublic lets non-public constructors be chosen too.
					BindingFlags flags = BindingFlags.Default
						| BindingFlags.Instance 
						| BindingFlags.IgnoreCase 
						| BindingFlags.Public
						| BindingFlags.NonPublic;
					// A null first element means the parameterless constructor. An empty or null
					// array throws inside the try and returns -5.
					if (pArameters[0] != null)
					{
                        loadedObject = Activator.CreateInstance(classType, flags, null, pArameters, null);
					}
					else
					{
                        loadedObject = Activator.CreateInstance(classType, flags, null, null, null);
					}
					if (loadedObject == null)
					{
						lastErrorMsg = errClassNotFound + NameSpace_Class;
						return (int)errorReturns.NAMESPACE_CLASS_NOT_FOUND;
					}
				}
			}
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
					lastErrorMsg = "CreateInstance Failed " + NameSpace_Class;
				}
				return (int)errorReturns.NAMESPACE_CLASS_FAILED;
			}
			// Checked after the try, because a missing type skips creation there.
			if (classType == null)
			{
				lastErrorMsg = errClassNotFound + NameSpace_Class;
				return (int)errorReturns.NAMESPACE_CLASS_NOT_FOUND;
			}
			ProgID_Class = NameSpace_Class;
			BindResult = 0;
			// A zero handle means no callback assembly is looked for.
			if (CtlInfoHandle != 0)
			{
				BindResult = LoadEventHandlers(loadedObject, NameSpace_Class, CtlInfoHandle);
			}
			return BindResult;
		}

		/// <summary>
		/// A name starting with garrerenfld_get_ or garrerenfld_set_ reads or writes a field; any
		/// other name calls a method. On success, every item and then the result are pushed in
		/// order to the parameter store and shared.
		/// </summary>
		public int ExecFunction(string ObjectIdentifier,
                                string UserID,
                                [In, Out, MarshalAs(UnmanagedType.SafeArray, 
                                SafeArraySubType=VarEnum.VT_VARIANT)]
                                ref object[] Items)
		{
			AssemBio			amb = null;
			FieldInfo 			solbenorFieldInfo;
			String 				msg = "";
			object[]			aParm = new object[1];
			object[]		    aResult = new object[1];
			int					i;
			Type				objectType;
			bool				doFields;


			// Example: "garrerenfld_get_@Count" gives field "Count", and "Get-Total" is looked up
			// as method "Get_Total".
			ObjectIdentifier = ObjectIdentifier.Replace('-', '_');
			// Both prefixes are 16 characters, so the field name starts at index 16, after an
			// optional '@'.
			doFields = ((ObjectIdentifier.IndexOf("garrerenfld_get_") == 0)||
						(ObjectIdentifier.IndexOf("garrerenfld_set_") == 0) );
			if (doFields == false)
			{
				amb = new AssemBio(assy, loadedModule);
				// AssemBio is built from the assembly and module that LoadEntity set, and reports
				// its match through MethodFound and MatchedMethod.
				amb.FindMethod(ProgID_Class, ObjectIdentifier, ref Items);
				if (amb.MethodFound)
				{
					try
					{
						// A null first item means the method is invoked with no arguments. The
						// return value is kept for the parameter store.
						if (Items[0] != null)
						{
							aResult[0] = amb.MatchedMethod.Invoke(loadedObject, Items);
						}
						else
						{
							aResult[0] = amb.MatchedMethod.Invoke(loadedObject, null);
						}
					}
					catch(Exception e)
					{
						Exception	ex2;
				
						// Reflection wraps exceptions from the called method in
						// TargetInvocationException, so the inner message is the method's own.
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
							lastErrorMsg = "Method Failed: " + ObjectIdentifier;
						}
						return (int)errorReturns.METHOD_FAILED;				//Return code -6
					}
				}
				else
				{
					lastErrorMsg = amb.ErrorDescription;
					return (int)errorReturns.METHOD_NOT_FOUND;
				}
			}
			else
			{
				try
				{
					// A 16-character identifier with no field name makes this index throw, which
					// is caught below and returns -6.
					if (ObjectIdentifier[16] == '@')
					{
						msg = ObjectIdentifier.Substring(17);
					}
					else
					{
						msg = ObjectIdentifier.Substring(16);
					}
					objectType = loadedObject.GetType();
					// Only public instance fields match, ignoring case.
					solbenorFieldInfo = objectType.GetField(msg, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
					if (solbenorFieldInfo != null)
					{
						// Items[0], not the prefix, chooses the direction: non-null writes the
						// field and leaves the result null, while null reads the field into the
						// result.
						if (Items[0] != null)
						{
							solbenorFieldInfo.SetValue(loadedObject, Items[0]);
						}
						else
						{
							aResult[0] = solbenorFieldInfo.GetValue(loadedObject);
						}
					}
					else
					{
						lastErrorMsg = "Field not found: " + msg;
						return (int)errorReturns.METHOD_NOT_FOUND;
					}
				}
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
						lastErrorMsg = "Field Failed: " + msg;
					}
					return (int)errorReturns.METHOD_FAILED;				//Return code -6
				}
			}
			// The store is created once and reused by later calls.
			if (MrMarshalObj == null)
			{
				if (InstantiateMarshal() == false)
				{
					return (int)errorReturns.METHOD_FAILED;			//Return code -6
				}
			}
			InitMarshal(ref UserID);
			//Add items one at a time to Marshal.ParameterStore
			for(i = 0; i < Items.Length; i++)
			{
				// Each item is wrapped in a one-element array because AddMarshalParams reads only
				// args[0].
				aParm[0] = Items[i];
				AddMarshalParams(MrMarshal, MrMarshalObj, aParm);
			}		
			// The result goes after all the items, so the store holds the arguments followed by
			// the return value.
			AddMarshalParams(MrMarshal, MrMarshalObj, aResult);
			// MakeShare is called only after every parameter has been added.
			MarshalMakeShare(MrMarshal, MrMarshalObj);
			return 0;
		}
		/// <summary>
		/// Widens the rectangle so it is never smaller than the loaded control. Example: left 10
		/// and right 100 give width 90, so a control 200 wide moves right to 210.
		/// </summary>
		public int GetContainer(int ParentWindow, int inTop, int inLeft, int inRight, int inBottom, ref int containerHandle)
		{
			System.Windows.Forms.Control  asclobj;

			// A null loadedObject casts to null and skips the widening; an object that is not a
			// Control makes the cast throw.
			asclobj = (System.Windows.Forms.Control)loadedObject;
			if (loadedObject != null)
			{
				int width;

				width = inRight - inLeft;
				if (width < asclobj.Width)
				{
					inRight = asclobj.Width + inLeft;
				}
				width = inBottom - inTop;
				if (width < asclobj.Height)
				{
					inBottom = asclobj.Height + inTop;
				}
			}
			containerObj = new CContainment((IntPtr)ParentWindow, inTop, inLeft, inRight, inBottom);
			// The window handle goes back to the caller as an int for use with LoadContainer.
			containerHandle = (int)containerObj.Handle;
			return 0;
		}
		/// <summary>
		/// Uses containerObj without a null check, so GetContainer must have run first. It applies
		/// the same widening as GetContainer.
		/// </summary>
		public int LoadContainer(int containerHandle, int inTop, int inLeft, int inRight, int inBottom, ref int controlHandle)
		{
			IntPtr controlPtr = System.IntPtr.Zero;
			System.Windows.Forms.Control  asclobj;

			asclobj = (System.Windows.Forms.Control)loadedObject;
			if (loadedObject != null)
			{
				int width;

				width = inRight - inLeft;
				if (width < asclobj.Width)
				{
					inRight = asclobj.Width + inLeft;
				}
				width = inBottom - inTop;
				if (width < asclobj.Height)
				{
					inBottom = asclobj.Height + inTop;
				}
			}
			controlPtr = containerObj.AddToContainer(ref loadedObject, inTop, inLeft, inRight, inBottom);
			controlHandle = (int)controlPtr;
			// After the control is placed, focus moves to the lowest tab stop.
			FocusFirstCTL();
			return 0;
		}
		private bool InstantiateMarshal()
		{
			try
			{
				// With throwOnError set, a ProgID that is not registered throws and is reported as
				// a failure.
				MrMarshal = Type.GetTypeFromProgID("Marshal.ParmStore.1", true);
				MrMarshalObj = Activator.CreateInstance(MrMarshal);
			}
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
					lastErrorMsg = "Failed To Instantiate Marshal.ParmStore.1";
				}
				return false;
			}
			return true;
		}

		private bool InitMarshal(ref string UserID)
		{
			Object[]  aParm = new Object[1];
			aParm[0] = UserID.ToString();
			// Late-bound COM call; its result is ignored, so this method returns true whenever the
			// call does not throw.
			MrMarshal.InvokeMember("Init",BindingFlags.InvokeMethod,null,MrMarshalObj,aParm);
			return true;
		}

		/// <summary>
		/// Returns 0, or METHOD_FAILED (-6) when AddParm throws.
		/// </summary>
		private int AddMarshalParams(Type MrMarshal, Object MrMarshalObj, Object[] args)
		{
			Type 		paramType;
			Object[]	aParm = new Object[1];
			TypeCode	streamType = TypeCode.Empty;
			int			retCode;


			aParm[0] = args[0];
			if (args[0] != null)
			{
				paramType = args[0].GetType();
				streamType = Type.GetTypeCode(paramType);
			}
			// Values with TypeCode.Object, such as arrays and class instances, go through as null.
			// Primitives, strings, DateTime, decimal and DBNull pass unchanged. Example: an int
			// passes, an int[] becomes null.
			switch (streamType)
			{
				case TypeCode.Object:
					aParm[0] = null;				//ParameterTypeError
					break;
			}
			try
			{
				MrMarshal.InvokeMember("AddParm", BindingFlags.InvokeMethod, null, MrMarshalObj, aParm);
			}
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
					lastErrorMsg = "AddMarshalParams Failed";
				}
				retCode = (int)errorReturns.METHOD_FAILED;				//Return code -6
				return retCode;
			}
			return 0;
		}

		private int MarshalMakeShare(Type MrMarshal, Object MrMarshalObj)
		{	
			MrMarshal.InvokeMember("MakeShare",BindingFlags.InvokeMethod,null,MrMarshalObj,null);
			return 0;
		}
		
		/// <summary>
		/// Tries each search directory in order for &lt;class&gt;.dll containing GarreRenCallBack.
		/// The first one that loads is used, and only that one has SetupHandlers called on it.
		/// </summary>
		private int LoadEventHandlers(object loadedObject, String NameSpace_Class, int CtlInfoHandle)
		{
			Object[]		eParamV;
			int 			i;
			MethodInfo 		mInfo;
			ObjectHandle 	pHandle;
			String	     	envtFile;


			eParamV = new object[2];
			// A null slot ends the search; empty entries are skipped.
			for(i = 0; i < eventPaths.Length; i++)
			{
				if (eventPaths[i] == null)
				{
					break;
				}
				if (eventPaths[i].Length != 0)
				{
					// Example: directory "C:\App" and class "MyNs.MyClass" give
					// "C:\App\MyNs.MyClass.dll".
					envtFile = eventPaths[i] + "\\" + NameSpace_Class + ".dll";
					pHandle = null;
					try
					{
						pHandle = Activator.CreateInstanceFrom(
											  envtFile,
											  "GarreRenCallBack");
					}
					catch
					{
					}
					// A missing file or type leaves pHandle null, because the exception is
					// swallowed and the next directory is tried.
					if (pHandle != null)
					{
						loadedeventObj = pHandle.Unwrap();
						eventType = loadedeventObj.GetType();
						// If SetupHandlers does not exist, mInfo is null and the Invoke below
						// throws inside the try, returning -6.
						mInfo = eventType.GetMethod("SetupHandlers");
						eParamV[0] = loadedObject;
						eParamV[1] = CtlInfoHandle;
						try
						{
							// SetupHandlers receives the loaded instance and the host's handle;
							// loadedeventObj stays set even if this call fails.
							mInfo.Invoke(loadedeventObj, eParamV);
						}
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
								lastErrorMsg = "LoadEventHandlers Function Failed";
							}
							return(int)errorReturns.METHOD_FAILED;				//Return code -6
						}
						break;
					}
				}
			}
			// Also returns 0 when no directory held a callback assembly.
			return 0;
		}
		/// <summary>
		/// CharSet.Ansi binds to the ANSI entry point, so the ANSI bytes from StringToHGlobalAnsi
		/// are passed through the char pointer as they are; the buffer is freed after the call.
		/// </summary>
		private unsafe void SetModulePath(String pPath)
		{
			IntPtr h;
			h = Marshal.StringToHGlobalAnsi(pPath);
			SetCurrentDirectory((char*)h);
			Marshal.FreeHGlobal(h);
		}
		/// <summary>
		/// Tries three module names in turn and keeps the first non-zero handle. If all three fail,
		/// handle 0 makes GetModuleFileName return the path of the process executable.
		/// </summary>
		private unsafe void GetModulePath()
		{
			int idx;
			// 260 bytes, the Win32 MAX_PATH length, which the API writes as a null-terminated ANSI
			// string.
			sbyte* c = stackalloc sbyte[260];
			UInt32 size = 260;
			IntPtr h;

            string mName = "acme";
			h = Marshal.StringToHGlobalAnsi(mName);
			UInt32 mHandle = GetModuleHandle(h);
			if (mHandle == 0)
			{
				// Each earlier name buffer is freed before the next one is allocated, and the last
				// one is freed at the end.
				Marshal.FreeHGlobal(h);
				mName = "wrun32.exe";
				h = Marshal.StringToHGlobalAnsi(mName);
				mHandle = GetModuleHandle(h);
			}
			if (mHandle == 0)
			{
				Marshal.FreeHGlobal(h);
				mName = "wrun32.dll";
				h = Marshal.StringToHGlobalAnsi(mName);
				mHandle = GetModuleHandle(h);
			}
			GetModuleFileName(mHandle, (char*)c, size);
			// The sbyte pointer constructor reads up to the null terminator using the default ANSI
			// code page.
			String fullName = new string(c);
			// Drops the file name, e.g. "C:\App\host.exe" becomes "C:\App".
			idx = fullName.LastIndexOf(Path.DirectorySeparatorChar);
			if (idx != -1)
			{
				moduleFilePath = fullName.Substring(0, idx);
			}
			else
			{
				moduleFilePath = fullName;
			}
			Marshal.FreeHGlobal(h);
		}

		/// <summary>
		/// Only the container's first child and its descendants are searched.
		/// </summary>
		public int FocusFirstCTL()
		{
			IEnumerator ctlEnum;
			int lastTabidx = 0x0FFFFFFF;
			int firstTabidx = -1;
			bool hasMore;
			System.Windows.Forms.Control 	firstTabCtl = null;
			System.Windows.Forms.Control 	focusCtl = null;
			System.Windows.Forms.Control 	currCtl = null;

			if (containerObj == null || containerObj.Handle == (IntPtr)0)
			{
				return 0;
			}
			ctlEnum = containerObj.Controls.GetEnumerator();
			if (ctlEnum == null)
			{
				return 0;
			}
			hasMore = ctlEnum.MoveNext();
			// No check is made for an empty container before Current is read.
			currCtl = (System.Windows.Forms.Control)ctlEnum.Current;
			if (currCtl.HasChildren)
			{
				ctlEnum = currCtl.Controls.GetEnumerator();
				// TabZtree reads the enumerator to its end, so this loop makes one pass.
				while (hasMore)
				{
					hasMore = ctlEnum.MoveNext();
					if (hasMore)
					{
						// The locals are passed crosswise: lastTabidx in TabZtree starts at -1, so
						// every tab stop counts as "after", and firstTabidx starts at 0x0FFFFFFF,
						// so firstTabCtl ends up as the tab stop with the lowest TabIndex.
						TabZtree(ctlEnum, ref firstTabidx, ref lastTabidx, ref firstTabCtl, ref focusCtl, 9, 0);
					}
				}
			}
			if (firstTabCtl != null)
			{
				firstTabCtl.Focus();
			}
		    return 0;
		}

		/// <summary>
		/// Returns 1 when focus wraps to the first tab stop, and 0 otherwise, including when
		/// nothing changes.
		/// </summary>
		public int SetCtlTab(int hWnd, int keyCode, int shifted)
		{
			IEnumerator ctlEnum;
			int lastTabidx = 0x0FFFFFFF;
			int firstTabidx = 0x0FFFFFFF;
			bool hasMore;
			System.Windows.Forms.Control 	firstTabCtl = null;
			System.Windows.Forms.Control 	focusCtl = null;
			System.Windows.Forms.Control 	currCtl = null;

			if (containerObj == null || containerObj.Handle == (IntPtr)0)
			{
				return 0;
			}
			if (hWnd == 0)
			{
				// A zero handle focuses the lowest tab stop.
				FocusFirstCTL();	//Called for first Entry Point
				return 0;
			}
			currCtl = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd);	//Control
			if (currCtl == null)
			{
				return 0;
			}
			// The current control's TabIndex is the reference point that TabZtree compares
			// against.
			lastTabidx = currCtl.TabIndex;
			ctlEnum = containerObj.Controls.GetEnumerator();
			if (ctlEnum == null)
			{
				return 0;
			}
			hasMore = ctlEnum.MoveNext();
			currCtl = (System.Windows.Forms.Control)ctlEnum.Current;
			if (currCtl.HasChildren)
			{
				ctlEnum = currCtl.Controls.GetEnumerator();
				while (hasMore)
				{
					hasMore = ctlEnum.MoveNext();
					if (hasMore)
					{
						TabZtree(ctlEnum, ref lastTabidx, ref firstTabidx, ref firstTabCtl, ref focusCtl, keyCode, shifted);
					}
				}
			}
			// Example: with tab stops 1, 3 and 5 and current 3, Tab focuses 5. From 5 nothing is
			// higher, so focus wraps to 1 and the method returns 1. Shift+Tab from 1 also wraps to
			// 1.
			if (focusCtl != null)
			{
				focusCtl.Focus();
			}
			else
			{
				if (firstTabCtl != null)
				{
					firstTabCtl.Focus();
					return 1;
				}
			}
		    return 0;
		}

		/// <summary>
		/// Walks one enumerator, going into each control that has children. The ref parameters
		/// carry the best candidates so far through every recursive call. Any keyCode other than 9
		/// collects nothing.
		/// </summary>
		public void TabZtree(
			IEnumerator 				ctlEnum,
			ref	int						lastTabidx,
			ref int						firstTabidx,
			ref	System.Windows.Forms.Control 	firstTabCtl,
			ref	System.Windows.Forms.Control 	focusCtl,
			int							keyCode,
			int							shifted)
		{
			bool 	hasMore = true, ckSel = false;
			System.Windows.Forms.Control  asclobj = null;

			for(; hasMore; hasMore = ctlEnum.MoveNext())
			{
				asclobj = (System.Windows.Forms.Control)ctlEnum.Current;
				if(asclobj.HasChildren == true)
				{
					// The child's enumerator replaces the current one, and the loop goes on with
					// it after the recursive call returns.
					ctlEnum = asclobj.Controls.GetEnumerator();
					hasMore = ctlEnum.MoveNext();
					TabZtree(ctlEnum, ref lastTabidx, ref firstTabidx, ref firstTabCtl, ref focusCtl, keyCode, shifted);
				}
				if (asclobj.TabStop == true)
				{
					// For Tab, the candidate is the tab stop with the smallest TabIndex above
					// lastTabidx.
					if(9 == keyCode && shifted == 0)	//Tab
					{
						if (asclobj.TabIndex > lastTabidx )
						{
							if (focusCtl != null)
							{
								if (focusCtl.TabIndex > asclobj.TabIndex)
								{
									focusCtl = asclobj;
								}
							}
							else
							{
								focusCtl = asclobj;
							}
						}
						// In both directions, firstTabCtl tracks the lowest TabIndex seen, which
						// is the wrap target.
						if(asclobj.TabIndex < firstTabidx)	//Than make this the column One
						{
							firstTabidx = asclobj.TabIndex;
							firstTabCtl = asclobj;
						}
					}
					else
					{
						if(9 == keyCode && shifted == 1)	//ShiftTab
						{
							// For Shift+Tab, the candidate is the tab stop with the largest
							// TabIndex below lastTabidx.
							if (asclobj.TabIndex < lastTabidx )
							{
								if (focusCtl != null)
								{
									if (focusCtl.TabIndex < asclobj.TabIndex)
									{
										focusCtl = asclobj;
									}
								}
								else
								{
									focusCtl = asclobj;
								}
							}
							if(asclobj.TabIndex < firstTabidx)	//Than make this the column One
							{
								firstTabidx = asclobj.TabIndex;
								firstTabCtl = asclobj;
							}
						}
					}	//end if 9 != keyCode
				}	//end if (asclobj.TabStop == true)
			}	//end for loop
		}
	}
}
