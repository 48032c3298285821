/*
 * Drives the loading screen. Init resets the bar and text, hides the start button and subscribes
 * to the DatabaseContainer asset loaded from Resources. StartLoading then instantiates the
 * database and fills the bar over a fixed combined duration, after which the bar is hidden and the
 * start button shown. Separately, when the container reports a database that is received and
 * cached, the view raises OnLoadModules so the mediator can load the other modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Data.Entities;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.Database.Config;
using WelbeVel.Modules.Objectives.Config;

namespace WelbeVel.Modules.Main.Config
{
    public class LoadDatabaseView : BaseView
    {
        public event Action OnLoadModules;

        [SerializeField]
        [Header("Loading bar")]
        private GameObject _loadingBar;

        [SerializeField]
        [Header("Loading Image")]
        private Image _loadingImage;

        [SerializeField]
        [Header("Loading Text")]
        private Text _loadingText;

        [SerializeField]
        [Header("Start Button")]
        private GameObject _startButton;

        /// <summary>
        /// Added to _LoadTimeModules to give the bar's total fill time; the actual database load is
        /// not measured against it.
        /// </summary>
        [SerializeField]
        [Header("Database Loading Time")]
        private float _LoadTimeDatabase = 3f;

        [SerializeField]
        [Header("Modules Loading Time")]
        private float _LoadTimeModules = 2f;

        private DatabaseContainer _databaseContainer;
        private WelbeVel.Data.Entities.Database _database;

        /// <summary>
        /// Sum of both load times: 5 seconds with the defaults of 3 and 2.
        /// </summary>
        private float _totalLoadingTime;
        /// <summary>
        /// Elapsed seconds of the bar animation, increased each frame by Loading.
        /// </summary>
        private float _loadValue;

        public LoadDatabaseView() : base() { }

        internal override void Init()
        {
            base.Init();

            _totalLoadingTime = _LoadTimeDatabase + _LoadTimeModules;
            SetLoadingValue(0);
            SetLoadingText("Loading");

            _startButton.SetActive(false);
            // Subscribes during Init, before StartLoading triggers the container, so the database
            // event can be handled.
            GetDatabaseContainer();
        }

        internal override void CleanUp()
        {
            base.CleanUp();

            if (_databaseContainer != null)
            {
                _databaseContainer.OnRecievedDatabase -= OnReceivedDatabase;
            }
        }

        internal void GetDatabaseContainer()
        {
            // Resources.Load returns null when no asset named DatabaseContainer exists, and the
            // cast fails if the asset has another type; in either case this method throws before
            // subscribing.
            _databaseContainer = (DatabaseContainer)Resources.Load("DatabaseContainer");
            _databaseContainer.OnRecievedDatabase += OnReceivedDatabase;
        }

        private IEnumerator Load()
        {
            LoadDatabase();

            // Waits for the whole fixed-duration animation before DoneLoading, whenever the
            // database event fires.
            yield return StartCoroutine(Loading());

            DoneLoading();
        }

        private IEnumerator Loading()
        {
            // The bar always runs for the configured total time; with 5 s total at 60 fps, about
            // 300 frames each add roughly 0.0167 s.
            while(_loadValue < _totalLoadingTime)
            {
                _loadValue += Time.deltaTime;

                Progress loadingProgress = new Progress(0, _totalLoadingTime, _loadValue);

                SetLoadingValue(loadingProgress.ProgressValue);

                yield return null;
            }
        }

        internal void StartLoading()
        {
            StartCoroutine(Load());
        }

        private void LoadDatabase()
        {
            _databaseContainer.Instantiation();
        }

        private void LoadModules()
        {
            Action handler = OnLoadModules;

            if(handler != null)
            {
                handler();
            }
        }

        private void DoneLoading()
        {
            if(_loadingBar != null)
            {
                _loadingBar.SetActive(false);
            }

            if(_startButton != null)
            {
                _startButton.SetActive(true);
            }
        }

        private void SetLoadingText(string text)
        {
            if(_loadingText == null)
            {
                throw new System.ArgumentNullException("_loadingText");
            }

            _loadingText.text = text;
        }

        private void SetLoadingValue(float value)
        {
            if(_loadingImage == null)
            {
                throw new System.ArgumentNullException("_loadingImage");
            }

            _loadingImage.fillAmount = value;
        }

        private void OnReceivedDatabase(WelbeVel.Data.Entities.Database database)
        {
            if(database == null)
            {
                throw new System.ArgumentNullException("database");
            }

            _database = database;

            // A database that was delivered but not cached by the container counts as a failure
            // and stops here, before modules load.
            if(!_databaseContainer.IsDatabaseCached())
            {
                throw new System.NullReferenceException("Database is loaded but not cached.");
            }

            // Modules are loaded from this callback rather than after the bar animation, so they
            // may start before the start button appears.
            LoadModules();
        }
    }
}
