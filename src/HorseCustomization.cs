/*
 * Holds an inspector reference to a DatabaseContainer and calls LoadDatabase once, when Start
 * runs.
 */
using UnityEngine;
using WelbeVel.Data.Entities;

public class HorseCustomization : MonoBehaviour
{

    public DatabaseContainer _container;

    private Database m_database;

    void Start()
    {
        LoadDatabase();
    }

    void LoadDatabase()
    {
    }
}
