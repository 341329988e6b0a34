/*
 * Defines property attributes for fields shown in the Unity inspector. Four of them hold a numeric
 * bound with an inclusive flag, and two hold no data at all. Each class only copies its
 * constructor arguments into public fields and checks or enforces nothing itself, so the values
 * matter only where other code reads these fields.
 */
using UnityEngine;

namespace WeldeRo
{
  /// <summary>
  /// GreaterThanInt attribute.
  /// </summary>
  public class GreaterThanIntAttribute : PropertyAttribute
  {
    public int greaterThanInteger;
    public bool inclusive;
    /// <summary>
    /// Both values are stored unchanged, and any integer, including a negative one, is accepted as
    /// the bound.
    /// </summary>
    public GreaterThanIntAttribute(int greaterThanInteger, bool inclusive)
    {
      this.greaterThanInteger = greaterThanInteger;
      this.inclusive = inclusive;
    }
  }

  /// <summary>
  /// GreaterThanFloat attribute.
  /// </summary>
  public class GreaterThanFloatAttribute : PropertyAttribute
  {
    public float greaterThanFloat;
    public bool inclusive;
    /// <summary>
    /// The float bound is kept exactly as given, and nothing ties the inclusive flag to it.
    /// </summary>
    public GreaterThanFloatAttribute(float greaterThanFloat, bool inclusive)
    {
      this.greaterThanFloat = greaterThanFloat;
      this.inclusive = inclusive;
    }
  }

  /// <summary>
  /// LessThanInt attribute.
  /// </summary>
  public class LessThanIntAttribute : PropertyAttribute
  {
    public int lessThanInteger;
    public bool inclusive;
    public LessThanIntAttribute(int lessThanInteger, bool inclusive)
    {
      this.lessThanInteger = lessThanInteger;
      this.inclusive = inclusive;
    }
  }

  /// <summary>
  /// LessThanFloat attribute.
  /// </summary>
  public class LessThanFloatAttribute : PropertyAttribute
  {
    public float lessThanFloat;
    public bool inclusive;
    public LessThanFloatAttribute(float lessThanFloat, bool inclusive)
    {
      this.lessThanFloat = lessThanFloat;
      this.inclusive = inclusive;
    }
  }

  /// <summary>
  /// InvisibleInInspector attribute.
  /// </summary>
  public class InvisibleInInspectorAttribute : PropertyAttribute
  {
    /// <summary>
    /// Holds no data, so the attribute's presence on a field is the whole signal, as it is for
    /// ReadOnlyInInspectorAttribute.
    /// </summary>
    public InvisibleInInspectorAttribute()
    {
    }
  }

  /// <summary>
  /// ReadOnlyInInspector attribute.
  /// </summary>
  public class ReadOnlyInInspectorAttribute : PropertyAttribute
  {
    public ReadOnlyInInspectorAttribute()
    {
    }
  }
}
