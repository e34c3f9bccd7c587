using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Security;

namespace App.Singletons
{
	internal sealed class StaticFieldBinder
	{
		private static readonly ModuleHandle moduleHandle;

		static StaticFieldBinder()
		{
			if (typeof(MulticastDelegate) != null)
			{
				moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
		}

		/// <summary>
		/// Resolves a type and a method from metadata tokens of the executing module's first
		/// module, then fills every static non-public field of that type with a delegate that calls
		/// the method.
		/// </summary>
		public static void BindStaticFieldDelegates
			(
			int typeToken,
			int methodToken,
			int genericTypeToken
			)
		{
			Type type;
			MethodInfo methodInfo;

			try
			{
				type = Type.GetTypeFromHandle(
								moduleHandle.
								ResolveTypeHandle(typeToken));
				// 16777215 means no generic context; any other value is resolved as the declaring
				// type used to close a generic method.
				if (genericTypeToken == 16777215)
				{
					methodInfo = (MethodInfo)MethodBase.GetMethodFromHandle(
						moduleHandle.ResolveMethodHandle(methodToken));
				}
				else
				{
					methodInfo = (MethodInfo)MethodBase.GetMethodFromHandle(
						moduleHandle.ResolveMethodHandle(methodToken),
						moduleHandle.ResolveTypeHandle(genericTypeToken));
				}
			}
			catch (Exception)
			{
				// Failure to resolve the type or method propagates, so no field is touched in that
				// case.
				throw;
			}
			foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField))
			{
				try
				{
					Delegate value;

					if (methodInfo.IsStatic)
					{
						// A static method binds directly; the field type must match its signature
						// or the empty catch skips that field.
						value = Delegate.CreateDelegate(fieldInfo.FieldType, methodInfo);
					}
					else
					{
						ParameterInfo[] parameters = methodInfo.GetParameters();
						// Instance methods get one extra leading parameter for the receiver, e.g.
						// two declared parameters give num = 3.
						int num = parameters.Length + 1;
						Type[] array = new Type[num];
						if (methodInfo.DeclaringType.IsValueType)
						{
							// A value-type receiver is passed by reference so the call acts on the
							// caller's struct, not a copy.
							array[0] = methodInfo.DeclaringType.MakeByRefType();
						}
						else
						{
							array[0] = typeof(object);
						}
						for (int j = 1; j < num; j++)
						{
							array[j] = parameters[j - 1].ParameterType;
						}
						DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, methodInfo.ReturnType, array, type, true);
						ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
						iLGenerator.Emit(OpCodes.Ldarg_0);
						if (num > 1)
						{
							iLGenerator.Emit(OpCodes.Ldarg_1);
						}
						if (num > 2)
						{
							iLGenerator.Emit(OpCodes.Ldarg_2);
						}
						if (num > 3)
						{
							iLGenerator.Emit(OpCodes.Ldarg_3);
						}
						if (num > 4)
						{
							for (int k = 4; k < num; k++)
							{
								// Arguments from index 4 up need the short-form opcode; the loop
								// only runs when num exceeds 4.
								iLGenerator.Emit(OpCodes.Ldarg_S, (byte)k);
							}
						}
						// The opcode depends on the field's accessibility, not the method: a
						// family-or-assembly field gets a virtual call.
						iLGenerator.Emit(fieldInfo.IsFamilyOrAssembly ? OpCodes.Callvirt : OpCodes.Call, methodInfo);
						iLGenerator.Emit(OpCodes.Ret);
						// The delegate type is the resolved type itself, so every field bound here
						// must be of that delegate type.
						value = dynamicMethod.CreateDelegate(type);
					}
					// Each field is set independently; a failure on one field is swallowed and the
					// loop continues with the next.
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
