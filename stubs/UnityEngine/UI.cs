// Stand-in of UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems as plain state:
// Graphic, Text, Image, Selectable, Button (onClick), Slider (value, onValueChanged), Canvas
// layout parts, UnityEvent and the pointer handler interfaces.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => listeners.Add(call);
		public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public float fillAmount = 1f;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		/// <summary>
		/// Select does nothing here. In Unity it makes this the event system's selected object.
		/// </summary>
		public void Select() { }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		float _value;
		public float minValue, maxValue = 1f;
		public SliderEvent onValueChanged = new SliderEvent();
		public float value
		{
			get => _value;
			set
			{
				var v = Mathf.Clamp(value, minValue, maxValue);
				if (v == _value) return;
				_value = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class LayoutElement : Behaviour
	{
		public float preferredHeight;
	}

	public class GridLayoutGroup : Behaviour
	{
		public int constraintCount;
		public Vector2 cellSize;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}
