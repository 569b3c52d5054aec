using System;
using System.Reflection;

namespace JaltaBex
{
    /// <summary>
    /// Finds the method ExecFunction calls: the class in the loaded module (or in the whole
    /// assembly), then a method of that name, ignoring case, whose parameters take the items.
    /// </summary>
	public class AssemBio
	{
		Assembly			assy;
		Module				loadedModule;
		public bool			MethodFound;
		public MethodInfo	MatchedMethod;
		public string		ErrorDescription = "";

		public AssemBio(Assembly assy, Module loadedModule)
		{
			this.assy = assy;
			this.loadedModule = loadedModule;
		}

		/// <summary>
		/// A null first item means no arguments. A method that takes the items as they are wins;
		/// otherwise the first whose parameter types the items convert to is taken, and the items
		/// are converted in place, as a host's variants (strings, numbers) seldom match exactly.
		/// </summary>
		public void FindMethod(string className, string methodName, ref object[] items)
		{
			Type		classType;
			int			nItems;
			object[]	converted;

			MethodFound = false;
			MatchedMethod = null;
			if (loadedModule == null)
			{
				classType = assy.GetType(className, false, true);
			}
			else
			{
				classType = loadedModule.GetType(className, false, true);
			}
			if (classType == null)
			{
				ErrorDescription = "Namespace - Class Not Found " + className;
				return;
			}
			nItems = (items[0] == null) ? 0 : items.Length;
			for (int pass = 0; pass < 2 && !MethodFound; pass++)
			{
				foreach (MethodInfo mi in classType.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				{
					if (String.Compare(mi.Name, methodName, true) != 0 || mi.GetParameters().Length != nItems)
					{
						continue;
					}
					converted = MatchItems(mi.GetParameters(), items, pass == 1);
					if (converted != null)
					{
						if (nItems > 0)
						{
							items = converted;
						}
						MatchedMethod = mi;
						MethodFound = true;
						break;
					}
				}
			}
			if (!MethodFound)
			{
				ErrorDescription = "Method Not Found " + className + "." + methodName;
			}
		}

		// Returns the items as the parameters take them, or null when they do not fit.
		private static object[] MatchItems(ParameterInfo[] parms, object[] items, bool convert)
		{
			object[]	result = new object[parms.Length];
			Type		pType;

			for (int k = 0; k < parms.Length; k++)
			{
				pType = parms[k].ParameterType.IsByRef ? parms[k].ParameterType.GetElementType() : parms[k].ParameterType;
				if (items[k] == null ? !pType.IsValueType : pType.IsInstanceOfType(items[k]))
				{
					result[k] = items[k];
				}
				else if (convert && items[k] is IConvertible && typeof(IConvertible).IsAssignableFrom(pType))
				{
					try
					{
						result[k] = Convert.ChangeType(items[k], pType);
					}
					catch (Exception)
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			return result;
		}
	}
}
