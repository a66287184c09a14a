using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A list view over a ScrollRect: one cell per entry of the adapter, built as children of the
/// content in the adapter's order. Cells are kept and reused by the next setAdapter when they come
/// from the same prefab. The owner says how to fill a cell (howToUseCellData) and, when rows
/// differ, which prefab and size each row takes.
/// </summary>
public class BasePoolGroup : MonoBehaviour
{
    public delegate void CellDataDelegate(GameObject go, object data);
    public delegate GameObject CellPrefabDelegate(int index);
    public delegate Vector2 CellSizeDelegate(int index);

    [SerializeField]
    protected ScrollRect m_ScrollRect;
    /// <summary>
    /// The cell prefabs; the first one is used when no CellPrefabDelegate is set.
    /// </summary>
    [SerializeField]
    protected List<GameObject> m_CellPrefabs;

    protected List<object> m_Adapter = new List<object>();
    private List<GameObject> m_Cells = new List<GameObject>();
    private List<GameObject> m_CellSources = new List<GameObject>();

    private CellDataDelegate m_CellData;
    private CellPrefabDelegate m_CellPrefab;
    private CellSizeDelegate m_CellSize;

    public void howToUseCellData(CellDataDelegate func)
    {
        m_CellData = func;
    }

    public void howToUseCellPrefab(CellPrefabDelegate func)
    {
        m_CellPrefab = func;
    }

    public void howToUseCellSize(CellSizeDelegate func)
    {
        m_CellSize = func;
    }

    public object getCellData(int index)
    {
        return m_Adapter[index];
    }

    public GameObject getCellPrefab(int index)
    {
        return m_CellPrefabs[index];
    }

    /// <summary>
    /// The row of data in the adapter, -1 when it is not there.
    /// </summary>
    public int getIndex(object data)
    {
        return m_Adapter.IndexOf(data);
    }

    private Transform content
    {
        get { return m_ScrollRect != null && m_ScrollRect.content != null ? m_ScrollRect.content : transform; }
    }

    /// <summary>
    /// Shows the entries of adapter, one cell each; resetPosition scrolls back to the first cell.
    /// </summary>
    public void setAdapter(List<object> adapter, bool resetPosition = true)
    {
        m_Adapter = adapter;
        for (int i = 0; i < adapter.Count; i++)
        {
            GameObject prefab = m_CellPrefab != null ? m_CellPrefab(i) : m_CellPrefabs[0];
            if (i < m_Cells.Count && m_CellSources[i] != prefab)
            {
                Destroy(m_Cells[i]);
                m_Cells[i] = null;
            }
            if (i >= m_Cells.Count)
            {
                m_Cells.Add(null);
                m_CellSources.Add(null);
            }
            if (m_Cells[i] == null)
            {
                GameObject cell = Instantiate(prefab, content);
                cell.transform.SetSiblingIndex(i);
                m_Cells[i] = cell;
                m_CellSources[i] = prefab;
            }
            GameObject go = m_Cells[i];
            Util.showGo(go);
            if (m_CellSize != null)
            {
                go.GetComponent<RectTransform>().sizeDelta = m_CellSize(i);
            }
            if (m_CellData != null)
            {
                m_CellData(go, adapter[i]);
            }
        }
        for (int i = m_Cells.Count - 1; i >= adapter.Count; i--)
        {
            Destroy(m_Cells[i]);
            m_Cells.RemoveAt(i);
            m_CellSources.RemoveAt(i);
        }
        if (resetPosition)
        {
            scrollToFirst();
        }
    }

    public void scrollToFirst()
    {
        setPosition(0f);
    }

    public void scrollToLast(float duration = 0f)
    {
        scrollTo(m_Adapter.Count - 1, duration, false);
    }

    /// <summary>
    /// Scrolls so that the cell at index comes into view, over duration seconds (at once when 0).
    /// With cancelIfVisibleInMask nothing moves while that cell is already in view. Cells are
    /// taken as equal in size along the scroll axis.
    /// </summary>
    public void scrollTo(int index, float duration = 0f, bool cancelIfVisibleInMask = true)
    {
        if (index < 0 || m_Adapter.Count == 0 || m_ScrollRect == null || m_ScrollRect.viewport == null)
        {
            return;
        }
        float contentSize = axisSize(content.GetComponent<RectTransform>().rect);
        float viewSize = axisSize(m_ScrollRect.viewport.rect);
        if (contentSize <= viewSize)
        {
            return;
        }
        float cellSize = contentSize / m_Adapter.Count;
        float cellStart = index * cellSize;
        float offset = getPosition() * (contentSize - viewSize);
        if (cancelIfVisibleInMask && cellStart >= offset && cellStart + cellSize <= offset + viewSize)
        {
            return;
        }
        float target = Mathf.Clamp01(cellStart / (contentSize - viewSize));
        StopAllCoroutines();
        if (duration > 0f)
        {
            StartCoroutine(moveTo(target, duration));
        }
        else
        {
            setPosition(target);
        }
    }

    private System.Collections.IEnumerator moveTo(float target, float duration)
    {
        float from = getPosition();
        float time = 0f;
        while (time < duration)
        {
            time += Time.deltaTime;
            setPosition(Mathf.Lerp(from, target, time / duration));
            yield return null;
        }
    }

    /// <summary>
    /// The length of a rect along the scroll axis.
    /// </summary>
    protected virtual float axisSize(Rect rect)
    {
        return rect.height;
    }

    /// <summary>
    /// The scroll position from the first cell (0) to the last (1).
    /// </summary>
    protected virtual float getPosition()
    {
        return 1f - m_ScrollRect.verticalNormalizedPosition;
    }

    protected virtual void setPosition(float position)
    {
        if (m_ScrollRect != null)
        {
            m_ScrollRect.verticalNormalizedPosition = 1f - position;
        }
    }
}
