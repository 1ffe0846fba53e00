/*
 * Copies one object's instance fields into another by reflection, walking both class hierarchies
 * so inherited private fields are matched by name. Clone builds a new instance of the same runtime
 * type and fills it through CopyFrom, which hands off to the static Copy. Copyable field values
 * are copied into the target's own instance, cloneable ones are replaced by a clone, and the rest
 * are assigned as is.
 */
using System;
using System.Reflection;
using System.Collections;
namespace UDDI_Explorer
{
	[Serializable]
	public class Copyable:ICopyable,ICloneable
	{
		public Copyable(){}
		public Object Clone()
		{
			// Needs a public parameterless constructor on the runtime type, and a derived object
			// yields a clone of the derived type.
			Object ptrTo=Activator.CreateInstance(this.GetType());
			(ptrTo as ICopyable).CopyFrom(this);
			return ptrTo;
		}
		public void CopyFrom(Object ptrFrom)
		{
			Copyable.Copy(ptrFrom,this);
		}
		/// <summary>
		/// GetConstructors without flags returns public constructors only, so a type whose only
		/// parameterless constructor is non-public counts as lacking one.
		/// </summary>
		private static bool HasNonParameterConstructor(Type tfType)
		{
			bool Ret=false;
			foreach(ConstructorInfo iCs in tfType.GetConstructors())
			{
				if(iCs.GetParameters().Length==0)
				{
					Ret=true;
					break;
				}
			}
			return Ret;
		}
		
		public static void Copy(Object ptrFrom,Object ptrTo)
		{
			Type tfFrom=ptrFrom.GetType();
			Type tfTo=ptrTo.GetType();
			// Throws when either object implements neither ICopyable nor ICloneable; the two
			// runtime types themselves may differ.
			if(tfTo.GetInterface("ICloneable")!=typeof(ICloneable)&&
				tfTo.GetInterface("ICopyable")!=typeof(ICopyable)||
				tfFrom.GetInterface("ICopyable")!=typeof(ICopyable)&&
				tfFrom.GetInterface("ICloneable")!=typeof(ICloneable)
				)
				throw new Exception("CopyFrom not allows different types");
			ArrayList Fields=new ArrayList();
			Type tf=tfFrom;
			// Each level's GetFields adds that level's private fields, which a lookup on a derived
			// type leaves out.
			do
			{
				FieldInfo[] Pifs=tf.GetFields(BindingFlags.NonPublic | BindingFlags.Instance|BindingFlags.Public|BindingFlags.GetField);
				Fields.AddRange(Pifs);
				tf=tf.BaseType;
			}while(tf!=null);

			for(int i=0;i<Fields.Count;i++)
			{
				FieldInfo FieldFrom=Fields[i] as FieldInfo;
				// Starts at the field's own declaring type when the target has it, so a private
				// field hidden by a same-named one lower down goes to its own level.
				Type tmpType=FieldFrom.DeclaringType.IsAssignableFrom(tfTo)?FieldFrom.DeclaringType:tfTo;
				FieldInfo FieldTo=null;
				// Walks up the target's hierarchy by field name; a source field with no
				// same-named target field is passed over.
				do
				{
					FieldTo=tmpType.GetField(FieldFrom.Name, BindingFlags.NonPublic | BindingFlags.Instance|BindingFlags.Public|BindingFlags.GetField);
					tmpType=tmpType.BaseType;
				}while((FieldTo==null)&&(tmpType!=null));
				if(FieldTo==null)
					continue;
				Type p=FieldTo.FieldType;
				Object DataFrom=FieldFrom.GetValue(ptrFrom);
				Object DataTo=FieldTo.GetValue(ptrTo);
				// A string field takes the direct-assignment path, because string has no
				// parameterless constructor, so its reference is shared.
				if(DataFrom!=null&&HasNonParameterConstructor(p))
				{
					if(p.GetInterface("ICopyable")==typeof(ICopyable)||p.IsSubclassOf(typeof(Copyable)))
					{
						MethodInfo m =p.GetMethod("CopyFrom");
						// A null target field gets a fresh instance first, so the nested CopyFrom
						// has an object to fill.
						if(DataTo==null)
						{
							DataTo=Activator.CreateInstance(p);
							FieldTo.SetValue(ptrTo,DataTo);
						}
						m.Invoke(DataTo,new Object[]{DataFrom});
					}
					//如果是可clone的话使用clone方法
					else if(p.GetInterface("ICloneable")==typeof(ICloneable))
					{
						MethodInfo m =p.GetMethod("Clone");
						if(DataTo==null)
						{
							DataTo=Activator.CreateInstance(p);
							FieldTo.SetValue(ptrTo,DataTo);
						}
						DataTo=m.Invoke(DataFrom,null);
						FieldTo.SetValue(ptrTo,DataTo);
					
					}
					else
					{
						FieldTo.SetValue(ptrTo,FieldFrom.GetValue(ptrFrom));
					}
				}
				else
				{
					FieldTo.SetValue(ptrTo,FieldFrom.GetValue(ptrFrom));
				}
			}
		}
	}
}
