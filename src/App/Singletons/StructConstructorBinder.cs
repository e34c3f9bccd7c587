using System;
using System.Reflection;
using System.Reflection.Emit;

namespace App.Singletons
{
	internal sealed class StructConstructorBinder
	{
		private static readonly ModuleHandle moduleHandle;

		static StructConstructorBinder()
		{
			if (typeof(MulticastDelegate) != null)
			{
				moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
		}

		/// <summary>
		/// Builds delegates that run a struct constructor on an existing value passed by reference
		/// and store them in the resolved type's static non-public fields.
		/// </summary>
		public static void BindStructConstructorDelegates
			(
			int typeToken,
			int methodToken,
			int genericTypeToken
			)
		{
			Type type;
			ConstructorInfo constructorInfo;

			try
			{
				type = Type.GetTypeFromHandle(
								moduleHandle.
								ResolveTypeHandle(typeToken));
				// 16777215 means the constructor is resolved without a generic type context.
				if (genericTypeToken == 16777215)
				{
					constructorInfo = (ConstructorInfo)MethodBase.GetMethodFromHandle(
						moduleHandle.ResolveMethodHandle(methodToken));
				}
				else
				{
					constructorInfo = (ConstructorInfo)MethodBase.GetMethodFromHandle(
						moduleHandle.ResolveMethodHandle(methodToken),
						moduleHandle.ResolveTypeHandle(genericTypeToken));
				}
			}
			catch (Exception)
			{
				throw;
			}
			foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField))
			{
				try
				{
					Type[] array;

					ParameterInfo[] parameters = constructorInfo.GetParameters();
					int num = parameters.Length + 1;
					array = new Type[num];
					// The first argument is the struct by reference; the constructor initialises
					// it in place, so the delegate returns nothing.
					array[0] = constructorInfo.DeclaringType.MakeByRefType();
					for (int i = 1; i < num; i++)
					{
						array[i] = parameters[i - 1].ParameterType;
					}
					DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, null, array, type, true);
					ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
					// num is at least 1 here because of the receiver slot, so argument 0 is always
					// loaded.
					if (num > 0)
					{
						iLGenerator.Emit(OpCodes.Ldarg_0);
					}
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
						for (int j = 4; j < num; j++)
						{
							iLGenerator.Emit(OpCodes.Ldarg_S, (byte)j);
						}
					}
					// A plain call, not newobj, because the target storage already exists.
					iLGenerator.Emit(OpCodes.Call, constructorInfo);
					iLGenerator.Emit(OpCodes.Ret);
					Delegate value = dynamicMethod.CreateDelegate(type);
					// Any exception for one field is ignored and that field keeps its previous
					// value.
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
