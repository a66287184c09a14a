/*
 * Scrolls a ScrollRect's content by an offset or until a given child is in view, either at once or
 * by interpolating over a duration in FixedUpdate. Awake saves the ScrollRect's movement settings
 * and computes the viewport bounds, so it must run before any scroll call. Each scroll method sets
 * pointFrom and pointTo and then calls working. working switches the ScrollRect to Elastic with
 * zero elasticity, and reset restores the saved settings one second after a move finishes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 滚动框助手
/// </summary>
public class ScrollHelper : MonoBehaviour
{
	[SerializeField]
	ScrollRect m_ScrollRect;
	/// <summary>
	/// Values captured in Awake and put back by reset.
	/// </summary>
	ScrollRect.MovementType movementType;
	float elasticity;

	struct CoordinateStruct//内容坐标组件
	{
		public float xLeft;
		public float xRight;
		public float yTop;
		public float yBot;
	}
	/// <summary>
	/// Viewport edges relative to the content pivot, computed once in Awake, so later viewport
	/// resizes are not reflected.
	/// </summary>
	CoordinateStruct mask;

	Vector2 pointFrom;
	Vector2 pointTo;
	/// <summary>
	/// A value above zero marks an animation in progress, which FixedUpdate advances.
	/// </summary>
	float duration;
	float time;

	/// <summary>
	/// 方向移动
	/// </summary>
	/// <param name="offset">偏移向量</param>
	/// <param name="duration">趋势时长</param>
	public void scroll(Vector2 offset, float duration = 0f)
	{
		pointFrom = m_ScrollRect.content.anchoredPosition;
		pointTo = pointFrom + offset;
		if (pointTo.x != pointFrom.x || pointTo.y != pointFrom.y)
		{
			working(duration);
		}
	}

	/// <summary>
	/// X轴滚动至指定的子节点
	/// </summary>
	/// <param name="index">子节点索引</param>
	public void scrollToX(int index, float duration = 0f, bool cancelIfVisibleInMask = true)
	{
		Transform tsChild = m_ScrollRect.content.GetChild(index);
		this.scrollToX(tsChild, duration, cancelIfVisibleInMask);
	}
	public void scrollToX(Transform child, float duration = 0f, bool cancelIfVisibleInMask = true)
	{
		RectTransform rectChild = child.GetComponent<RectTransform>();
		// The child position is added to the content's left edge, so this assumes children are
		// placed from that edge. Example: viewport width 400, pivot 0, content at -100, child at
		// 50 with width 100 and pivot 0.5 gives edges -100 and 0.
		float contentLeft = m_ScrollRect.content.anchoredPosition.x - m_ScrollRect.content.rect.width * m_ScrollRect.content.pivot.x;
		float childOffx = rectChild.anchoredPosition.x + contentLeft;
		float childLeft = childOffx - rectChild.rect.width * rectChild.pivot.x;
		float childRight = childOffx + rectChild.rect.width * (1 - rectChild.pivot.x);
		if (childLeft >= mask.xLeft && childRight <= mask.xRight && cancelIfVisibleInMask)
		{
			return;
		}
		pointFrom = m_ScrollRect.content.anchoredPosition;
		pointTo = pointFrom;

		// In the example, the left edge -100 lies past xLeft 0, so the target becomes -100 + 100 =
		// 0, which aligns the child with the mask's left edge.
		if (childLeft < mask.xLeft || childRight < mask.xLeft)
		{
			pointTo.x = m_ScrollRect.content.anchoredPosition.x + (mask.xLeft - childLeft);
		}
		else if (childRight > mask.xRight || childLeft > mask.xRight)
		{
			pointTo.x = m_ScrollRect.content.anchoredPosition.x - (childRight - mask.xRight);
		}

		if (pointTo.x != pointFrom.x)
		{
			working(duration);
		}
	}

	/// <summary>
	/// Y轴滚动至指定的子节点
	/// </summary>
	/// <param name="index">子节点索引</param>
	public void scrollToY(int index, float duration = 0f, bool cancelIfVisibleInMask = true)
	{
		Transform tsChild = m_ScrollRect.content.GetChild(index);
		this.scrollToY(tsChild, duration, cancelIfVisibleInMask);
	}
	public void scrollToY(Transform child, float duration = 0f, bool cancelIfVisibleInMask = true)
	{
		RectTransform rectChild = child.GetComponent<RectTransform>();
		// This mirrors scrollToX, measuring from the content's top edge.
		float contentTop = m_ScrollRect.content.anchoredPosition.y + m_ScrollRect.content.rect.height * (1 - m_ScrollRect.content.pivot.y);
		float childOffy = rectChild.anchoredPosition.y + contentTop;
		float childTop = childOffy + rectChild.rect.height * (1 - rectChild.pivot.y);
		float childBot = childOffy - rectChild.rect.height * rectChild.pivot.y;
		if (childTop <= mask.yTop && childBot >= mask.yBot && cancelIfVisibleInMask)
		{
			return;
		}
		pointFrom = m_ScrollRect.content.anchoredPosition;
		pointTo = pointFrom;

		// This branch is taken whenever either edge is below the mask top, and it aligns the
		// child's top with the mask top.
		if (childTop < mask.yTop || childBot < mask.yTop)
		{
			pointTo.y = m_ScrollRect.content.anchoredPosition.y + (mask.yTop - childTop);
		}
		else if (childBot > mask.yBot || childTop > mask.yBot)
		{
			pointTo.y = m_ScrollRect.content.anchoredPosition.y - (childBot - mask.yBot);
		}

		if (pointTo.y != pointFrom.y)
		{
			working(duration);
		}
	}

	void working(float duration)
	{
		m_ScrollRect.movementType = ScrollRect.MovementType.Elastic;
		m_ScrollRect.elasticity = 0f;
		// Drops any pending reset so that an earlier one cannot restore the settings in the middle
		// of this move.
		CancelInvoke();
		if (duration > 0f)
		{
			this.duration = duration;
		}
		else
		{
			m_ScrollRect.content.anchoredPosition = pointTo;
			// Restores the saved movement settings one second after the jump.
			Invoke("reset", 1f);
		}
	}
	void reset()
	{
		m_ScrollRect.movementType = movementType;
		m_ScrollRect.elasticity = elasticity;
	}

	void Awake()
	{
		movementType = m_ScrollRect.movementType;
		elasticity = m_ScrollRect.elasticity;        
		mask.xLeft = -m_ScrollRect.viewport.rect.width * m_ScrollRect.content.pivot.x;
		mask.xRight = m_ScrollRect.viewport.rect.width * (1f - m_ScrollRect.content.pivot.x);
		mask.yTop = m_ScrollRect.viewport.rect.height * (1f - m_ScrollRect.content.pivot.y);
		mask.yBot = -m_ScrollRect.viewport.rect.height * m_ScrollRect.content.pivot.y;
	}

	void Start()
	{

	}

	void Update()
	{
	}

	void FixedUpdate()
	{
		if (this.duration > 0f)
		{
			// t reaches 1 at duration, and Lerp clamps any larger value.
			m_ScrollRect.content.anchoredPosition = Vector2.Lerp(pointFrom, pointTo, time / duration);
			time += Time.deltaTime;
			if (time >= duration)
			{
				m_ScrollRect.content.anchoredPosition = pointTo;
				duration = 0f;
				time = 0f;
				m_ScrollRect.velocity = Vector2.zero;
				Invoke("reset", 1f);
			}
		}
	}
}
