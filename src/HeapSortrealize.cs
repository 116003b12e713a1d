/*
 * Sorts a list of TimeAction items in place by ascending GetStopTime, using a max-heap with
 * 1-based indices so node i's children are 2i and 2i+1. BuildHeap sifts down every parent from
 * Count/2 to 1. HeapSort then keeps swapping the root, the largest remaining stop time, to the end
 * of the shrinking heap and sifts the new root down. Tick sorts after each change so that index 0
 * holds the action due soonest.
 */
using System;
using System.Collections.Generic;

public class HeapSortrealize
{
    private static void HeapAdjust<T>(List<T> a, int i, int size) where T : TimeAction
    {
        int l = 2 * i; //节点i的左孩子为2*i  
        int r = 2 * i + 1; //节点i的右孩子为2*i+1  
        int large = i; //large为节点i，做孩子和右孩子中值最大的节点的标记  
        // Only nodes with a child, at index at most size/2, are sifted, so a size of 0 or 1
        // changes nothing.
        if (i <= size / 2)
        {
            if (l <= size && a[l - 1] > a[large - 1])
            {
                large = l;
            }
            if (r <= size && a[r - 1] > a[large - 1])
            {
                large = r;
            }
            if (large != i) //最大值不是父节点，将最大值与父节点交换  
            {
                T temp = a[i - 1];
                a[i - 1] = a[large - 1];
                a[large - 1] = temp;
                HeapAdjust(a, large, size); //如果发生了交换，要继续向下层调整新的父节点，直到新的父节点大于子孩子  
            }
        }

    }

    /// <summary>
    /// 创建堆  
    /// </summary>  
    /// <param name="a"></param>  
    private static void BuildHeap<T>(List<T> a) where T : TimeAction
    {
        for (int i = a.Count / 2; i >= 1; i--)//i>=1等价于堆中的元素序号1--n  
        {
            HeapAdjust(a, i, a.Count);
        }
    }

    /// <summary>  
    /// 堆排序算法  
    /// </summary>  
    /// <param name="a"></param>  
    public static void HeapSort<T>(List<T> a) where T : TimeAction
    {
        BuildHeap(a);
        if (a.Count < 1)
        {
            return;

        }
        // Example: stop times [30,10,20] are already a heap; the swaps give [20,10,30], then
        // [10,20,30].
        for (int i = a.Count; i >= 1; i--)
        {
            T temp = a[i - 1];
            a[i - 1] = a[0];
            a[0] = temp;
            HeapAdjust(a, 1, i - 1);
        }

    }
}
