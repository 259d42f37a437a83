/*
 * Field definitions tie a column's name, type, size, kind and position to a member of T. The
 * non-generic base holds this metadata and orders definitions by Ordre. TypeDefinition<T> adds
 * reading and writing a record's value as text. TypeDefinitionMembre<T> implements that by
 * reflection over a field (TypeDefinitionChamp) or a property (TypeDefinitionPropriete),
 * converting text through the member type's static Parse(string). The TypeDefinitionVide variants
 * read as empty and ignore writes.
 */
namespace Bridato.UtilsDivers.Kbm;
using System;
using System.Reflection;

public abstract class TypeDefinition : IComparable
{
    public TypeDefinition(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre)
    {
        Nom = nomChamp;
        Type = typeChamp;
        Taille = tailleChamp;
        Genre = fieldKind;
        Ordre = ordre;
    }

    public FieldType Type { get; private set; }

    public string Nom { get; private set; }

    public int Taille { get; private set; }

    /// <summary>
    /// This is the width written in the definition line. Text types use their declared size and the
    /// others use fixed widths, e.g. Boolean gives 4 and Float gives 20; any other value gives 0.
    /// </summary>
    public int TailleAffichage
    {
        get
        {
            switch (Type)
            {
                case FieldType.String:
                case FieldType.FixedChar:
                case FieldType.WideString:
                case FieldType.Memo: 
                    return Taille;
                case FieldType.SmallInt: return 6;    //max short value is "-32768";
                case FieldType.Integer: return 10;    //max int value is "2147483647";
                case FieldType.AutoInc: return 10;    //max int value is "2147483647";
                case FieldType.Word: return 4;
                case FieldType.Boolean: return "True".Length;
                case FieldType.Float: return 20;
                case FieldType.Currency: return 20;
                case FieldType.LargeInt: return 20;
                default: return 0;
            }
        }
    }

    public int Ordre { get; set; }
    public FieldKind Genre { get; private set; }

    public virtual int CompareTo(object obj)
    {
        var t = obj as TypeDefinition;

        if (t == null)
            throw new ArgumentException("Comparaison impossible", nameof(obj));

        // The result is negative, zero or positive as this Ordre comes before, equals or follows
        // the other's; a null argument or one that is not a TypeDefinition throws.
        return this.Ordre - t.Ordre;
    }
}

public abstract class TypeDefinition<T> : TypeDefinition
{
    public TypeDefinition(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre) 
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre)
    {
    }

    public abstract void SetValeurStr(T obj, string valeur);
    public abstract string GetValeurStr(T obj);
}



public class TypeDefinitionChamp<T> : TypeDefinitionMembre<T>
{
    public TypeDefinitionChamp(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre, FieldInfo infoMembre) 
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre, infoMembre)
    {
    }

    //Utile pour passer les paramètres
    public FieldInfo InfoChamp { get { return (FieldInfo)InfoMembre; } }

    public override object GetValeurMembre(T obj)
    {
        return InfoChamp.GetValue(obj);
    }

    public override void SetValeurMembre(T obj, object valeur)
    {
        InfoChamp.SetValue(obj, valeur);
    }

    public override Type GetTypeMembre()
    {
        return InfoChamp.FieldType;
    }
}


public abstract class TypeDefinitionMembre<T> : TypeDefinition<T>
{
    public TypeDefinitionMembre(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre, MemberInfo infoMembre) 
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre)
    {
        InfoMembre = infoMembre;
    }

    protected MemberInfo InfoMembre { get; private set; }

    public override string GetValeurStr(T obj)
    {
        var val = GetValeurMembre(obj);

        // A null value becomes "", the same as an empty string. Numbers go through ToString, which
        // uses the current culture.
        return val != null ? val.ToString() : "";
    }

    public override void SetValeurStr(T obj, string valeur)
    {
        // Members of type string, or of any type string is assignable to, such as object, receive
        // the text unchanged, including null.
        if (GetTypeMembre().IsAssignableFrom(typeof(string)))
        {
            SetValeurMembre(obj, valeur);
            return;
        }

        object val;

        // Empty or null text gives false for bool, zero for other primitives and null for generic
        // types such as Nullable<int>. Other types, for example decimal or DateTime, go on to
        // Parse, which throws on empty text.
        if (String.IsNullOrEmpty(valeur) && GetTypeMembre() == typeof(bool))
        {
            val = false;
        }
        else if (String.IsNullOrEmpty(valeur) && GetTypeMembre().IsPrimitive)
        {
            // Zero boxed as the member's own primitive type, so it can be set on the member.
            val = Activator.CreateInstance(GetTypeMembre());
        }
        else if (String.IsNullOrEmpty(valeur) && GetTypeMembre().IsGenericType)
        {
            val = null;
        }
        else
        {
            // Nullable<X> has no Parse(string), so for it the lookup falls back to X's Parse; e.g.
            // int? uses int.Parse.
            var m = GetTypeMembre().GetMethod("Parse", new[] { typeof(string) });

            if (m == null && GetTypeMembre().IsGenericType)
                m = GetTypeMembre().GetGenericArguments()[0].GetMethod("Parse", new[] { typeof(string) });

            if (m == null)
                throw new Exception($"Impossible d'affecter la valeur \"{valeur}\" au champs \"{Nom}\"");

            // Parse uses the current culture. If it throws, the text is tried again with '.'
            // replaced by ',', so "1.5" parses under a culture whose decimal separator is ','. A
            // second failure propagates from Invoke.
            try
            {
                val = m.Invoke(null, new object[] { valeur });
            }
            catch
            {
                val = m.Invoke(null, new object[] { valeur.Replace('.', ',') });
            }
        }

        SetValeurMembre(obj, val);
    }

    public abstract object GetValeurMembre(T obj);
    public abstract void SetValeurMembre(T obj, object valeur);
    public abstract Type GetTypeMembre();
}



public class TypeDefinitionPropriete<T> : TypeDefinitionMembre<T>
{
    public TypeDefinitionPropriete(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre, MemberInfo infoMembre) 
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre, infoMembre)
    {
    }

    //Utile pour passer les paramètres
    public PropertyInfo InfoProp { get { return (PropertyInfo)InfoMembre; } }

    public override object GetValeurMembre(T obj)
    {
        return InfoProp.GetValue(obj, null);
    }

    public override void SetValeurMembre(T obj, object valeur)
    {
        InfoProp.SetValue(obj, valeur, null);
    }

    public override Type GetTypeMembre()
    {
        return InfoProp.PropertyType;
    }
}


/// <summary>
/// This non-generic variant over object likewise stores nothing: writes are ignored and reads
/// return "".
/// </summary>
public class TypeDefinitionVide : TypeDefinition<object>
{
    public TypeDefinitionVide(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre)
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre)
    { }

    public override void SetValeurStr(object obj, string valeur)
    {
    }

    public override string GetValeurStr(object obj)
    {
        return "";
    }
}


public class TypeDefinitionVide<T> : TypeDefinition<T>
{
    public TypeDefinitionVide(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre)
        : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre)
    { }

    public override void SetValeurStr(T obj, string valeur)
    {
    }

    public override string GetValeurStr(T obj)
    {
        return "";
    }
}
