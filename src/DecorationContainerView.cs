/*
 * Collects every IDecoration under this object, records each one's current world position on it,
 * and hands the array to the current horse's save data.
 */
using System;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class DecorationContainerView : MonoBehaviour
{
    [SerializeField]
    private GameObject _container;
    
    private GameObject[] m_gameObjects;

    private IDecoration[] m_decorations;

    internal void SaveContainer()
    {
        // With no argument, GetComponentsInChildren includes this object itself and skips inactive
        // children.
        m_decorations = GetComponentsInChildren<IDecoration>();
        m_gameObjects = Array.ConvertAll(m_decorations, decoration => ((Component)decoration).gameObject);

        for (int i = 0; i < m_gameObjects.Length; i++)
        {
            m_decorations[i] = m_gameObjects[i].GetComponent<IDecoration>();
            m_decorations[i].SetPosition(m_gameObjects[i].transform.position);
        }
        
        Persistance.GetCurrentHorse().SetItems(m_decorations);
    }
}
