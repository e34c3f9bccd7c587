using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Security;

namespace App.Singletons
{
	internal sealed class ConstructorBinder
	{
		private static readonly ModuleHandle moduleHandle;

		static ConstructorBinder()
		{
			if (typeof(MulticastDelegate) != null)
			{
				moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
		}

		/// <summary>
		/// Builds delegates that construct the resolved type's declaring class with newobj and
		/// stores them in the static non-public fields of the resolved type.
		/// </summary>
		public static void BindConstructorDelegates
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
				// 16777215 marks a constructor with no generic declaring type to resolve against.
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
					ParameterInfo[] parameters = constructorInfo.GetParameters();
					int num = parameters.Length;
					Type[] array = new Type[num];
					for (int i = 0; i < num; i++)
					{
						array[i] = parameters[i].ParameterType;
					}
					// The dynamic method returns the constructed instance and takes exactly the
					// constructor's parameters, with no receiver slot.
					DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructorInfo.DeclaringType, array, type, true);
					ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
					// With zero parameters nothing is loaded and newobj runs with an empty stack.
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
					iLGenerator.Emit(OpCodes.Newobj, constructorInfo);
					iLGenerator.Emit(OpCodes.Ret);
					// Failures while building or assigning a delegate are swallowed per field,
					// leaving that field unchanged.
					Delegate value = dynamicMethod.CreateDelegate(type);
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
