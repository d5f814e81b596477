/*
 * Shows mission dialogue as a timed caption box beside an animated instructor portrait, and turns
 * task data into on-screen text. Init loads the font, builds the shared static styles and
 * textures, and resets the caption rectangles. StartDialog or NextDialog start the dialogue. OnGUI
 * then shows each speech for a time based on its length, asks MDialog for the next speech when
 * that time is up, and hides the box once NextSpeech reports the end. DrawTasks fills data with a
 * countdown that timers from CreateTimer pass to GuiManager. Kill marks actors "died", a state
 * that MZone reads.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Utils;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// Отослался от MOL. Дает описание, вызывает диалоги :-)
    /// </summary>
    public class MViewer : MonoBehaviour
    {
        /// <summary>
        /// These values are evaluated once, when the class is first initialised, and scaled by
        /// DeviceMultipliers.SizeMultiplier. MessageWidth spans from MessageLeft to 50 scaled units
        /// short of the right screen edge.
        /// </summary>
        public static float MessageTop = 130*DeviceMultipliers.SizeMultiplier;
        public static float MessageLeft = 150*DeviceMultipliers.SizeMultiplier;
        public static float MessageHeight = 100 *DeviceMultipliers.SizeMultiplier;
        public static float MessageWidth = Screen.width - MessageLeft - 50*DeviceMultipliers.SizeMultiplier;

        private Rect faceLabelRect = new Rect();
        private UnityEngine.Font preloadedFont;

        /// <summary>
        /// These are static, so the background and styles are built once and shared by every
        /// MViewer; the null checks in InitStylesAndTextures rely on that.
        /// </summary>
        private static Texture2D textAreaBg = null;
        private static GUIStyle nextButtonStyle = null;
        private static GUIStyle exitButtonStyle = null;
        public static GUIStyle textAreaStyle = null;
        public static GUIStyle textAreaTimeStyle = null;

        private static Texture2D instructorsFace = null;
        private float instructorAnimationFps = 24;

        /// <summary>
        /// The portrait sheet is a 4 by 4 grid of 16 frames, 4 per row, and each cell is a quarter
        /// of the texture in UV space, matching faceUvRect's size and faceFramesStep.
        /// </summary>
        private int totalFrames = 16;
        private int frameInStripe = 4;

        private Rect faceUvRect = new Rect(0, 0, 0.25f, 0.25f);

        private float faceFramesStep = 0.25f;


        public void Init()
        {
            preloadedFont = (UnityEngine.Font)UnityEngine.Resources.Load(Irrelevant.Assets.Scripts.GUI.Font.Gost36, typeof(UnityEngine.Font));

            InitStylesAndTextures();
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextTimeRect, ref animateLabelSlide, ref forceAnimateHeight);
            MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

        }

        void InitStylesAndTextures()
        {
            if (textAreaBg == null)
            {
                textAreaBg = (Texture2D)UnityEngine.Resources.Load("Textures/learningBox", typeof(Texture2D));
            }

            if (textAreaStyle == null)
            {
                textAreaStyle = new GUIStyle(GUI.skin.textArea);

                textAreaStyle.active.background = textAreaBg;
                textAreaStyle.normal.background = textAreaBg;
                textAreaStyle.hover.background = textAreaBg;
                textAreaStyle.imagePosition = ImagePosition.TextOnly;
                textAreaStyle.alignment = TextAnchor.MiddleCenter;

                textAreaStyle.normal.textColor = textAreaStyle.focused.textColor = textAreaStyle.hover.textColor = textAreaStyle.active.textColor = Color.white;
            }

            if (textAreaTimeStyle == null)
            {
                textAreaTimeStyle = new GUIStyle();

                textAreaTimeStyle.normal.background = textAreaTimeStyle.hover.background = null;
                textAreaTimeStyle.alignment = TextAnchor.MiddleCenter;


                textAreaTimeStyle.normal.textColor = textAreaTimeStyle.focused.textColor = textAreaTimeStyle.hover.textColor = textAreaTimeStyle.active.textColor = Color.white;
            }

            // The face sits directly left of the message box. With a multiplier of 1 it starts at
            // x 50, is 100 wide and ends at MessageLeft, which is 150.
            faceLabelRect = new Rect(MessageLeft - 100*DeviceMultipliers.SizeMultiplier,
                                     MessageTop,
                                     100*DeviceMultipliers.SizeMultiplier, MessageHeight);

            instructorsFace = (Texture2D) UnityEngine.Resources.Load("Textures/instructor_all", typeof(Texture2D));
        }


        float frameTime;
        int currentFrame;

        void DrawInstructorFace()
        {
            // OnGUI runs several times per frame, once for each event; advancing only on Repaint
            // steps the animation once per drawn frame.
            if (Event.current.type.Equals(EventType.Repaint))
            {
                frameTime += Time.deltaTime;

                // At 24 fps a new frame starts after about 0.042 seconds, and frameTime restarts
                // at 0 instead of carrying over the extra time.
                if (frameTime > 1/instructorAnimationFps)
                {
                    currentFrame++;
                    frameTime = 0;
                }

                // Rows are counted from the top while UV y grows upward, hence 0.75 minus the row.
                // Example: currentFrame 6 gives row 1 and column 2, so UV x is 0.5 and y is 0.5.
                int stripe = (currentFrame%totalFrames)/frameInStripe;
                int frame = currentFrame%frameInStripe;

                faceUvRect.x = frame*faceFramesStep;
                faceUvRect.y = 0.75f - stripe*faceFramesStep;

                Graphics.DrawTexture(faceLabelRect, instructorsFace, faceUvRect, 0, 0, 0, 0);
            }
        }

        string data;
        float timer;
        UnityBehaviour currentMessage;

        ArrayList timers;

        private float _offset = 0;
        MTask _temp_task;

        GUIStyle _tempstyle;
        System.TimeSpan s;

        void DrawData()
        {
            // Posts the latest countdown text built by DrawTasks; CreateTimer sets this as the
            // callback of a one-second MTimer.
            GuiManager.Instance.AddMessage(data, 0.9f);
        }

        void CreateTimer()
        {
            if (timers == null)
            {
                timers = new ArrayList();
            }

            MTimer newTimer = new MTimer(1f);
            newTimer.Function = new MTimer.TimeFunc(DrawData);
            timers.Add(newTimer);
        }

        void UpdateTimers()
        {
            if (timers != null)
            {
                // Ticks every timer, and MTimer decides when to call its callback.
                for (int i = timers.Count - 1; i >= 0; i--)
                {
                    ((MTimer)timers[i]).Update();
                }
            }
        }

        /// <summary>
        /// Вывод заданий на GUI.
        /// </summary>
        /// <param name="input"></param>
        public void DrawTasks(List<MTask> input)
        {
            if (GameContent.Instance.IsPaused)
            {
                return;
            }

            // The style is created the first time it is needed, and its colour and size are reset
            // on each call.
            if (_tempstyle == null)
            {
                _tempstyle = new GUIStyle();
            }
            _tempstyle.normal.textColor = Color.white;
            _tempstyle.fontSize = 30;

            UpdateTimers();

            _offset = 0;

            for (int i = 0; i < input.Count; i++)
            {
                _temp_task = input[i];

                switch (_temp_task._type)
                {
                        #region SEA HOLDERS VISUALIZATION

                    case MReference.TaskType.SEAHOLDERS:
                        {
                            // Sea-holder tasks become visible only once they are pending; the flag
                            // is set once and then left on.
                            if (!_temp_task._show)
                            {
                                if (_temp_task._status == MReference.TaskStatus.Pending)
                                {
                                    _temp_task._show = true;
                                }
                            }
                        }
                        break;

                        #endregion

                        #region ASTEROIDS & DEFEND VISUALIZATION

                    case MReference.TaskType.DEFEND:
                        {

                            if (_temp_task._important)
                            {
                                // Remaining time is the rule value minus the mission time minus
                                // the task's own time. Example: 300 - 100 - 20 gives 180 seconds,
                                // shown as 3:00.
                                s =
                                    System.TimeSpan.FromSeconds(_temp_task._rule._value - MMissionManager._time -
                                                                _temp_task._time);
                                data = string.Format("{0:0}:{1:00}", s.Minutes, s.Seconds);

                                timer = _temp_task._rule._value - MMissionManager._time - _temp_task._time;
                                // timer is clamped at 0 so an expired task never reports negative
                                // time; data is formatted before this clamp.
                                if (timer < 0)
                                {
                                    timer = 0;
                                }
                            }
                        }
                        break;

                        #endregion
                }
            }

            // Cleared so that the field holds no task between calls.
            _temp_task = null;
        }

        /// <summary>
        /// _little_timer is how long the current speech stays on screen, and _little_time is how
        /// long it has been shown. Starting the time above the limit keeps the box hidden until
        /// ShowDialog resets it.
        /// </summary>
        private float _little_timer = 10;
        private float _little_time = 11;

        GUIContent labelContent = new GUIContent();
        GUIContent labelContentTime = new GUIContent();
        Rect labeTextRect = new Rect();
		Rect labeTextTimeRect = new Rect();

        private float forceAnimateHeight = 0;
        private bool animateLabelSlide = false;

        public void OnGUI()
        {
            if (GameContent.Cinema)
                return;

            if (MMissionManager.Pause)
            {
                return;
            }

            // The dialogue clock runs only while a dialogue is active.
            if (draw_dialog)
            {
                _little_time += Time.deltaTime;
            }

            FontSize prev = FontHelper.CurrentFontSize;

            FontHelper.SetFontSize(FontSize.Pt36);

            // While the speech time has not run out, the caption and the face are drawn. Once it
            // runs out, the next speech is fetched and the clock restarts at 0.
            if (_little_timer > _little_time)
            {
                if (animateLabelSlide)
                {
                    animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
                }

                GUI.Label(labeTextRect, labelContent, textAreaStyle);

                DrawInstructorFace();
            }
            else
            {
                if (draw_dialog)
                {
                    _little_time = 0;

                    // At the end of the dialogue, the clock is pushed past the limit so the box
                    // stays hidden.
                    if (!UpdateDialog())
                    {
                        draw_dialog = false;
                        _little_time = _little_timer + 1;
                    }
                }
            }

            // Restores the caller's font size so the Pt36 setting does not carry over into other
            // GUI code.
            FontHelper.SetFontSize(prev);
        }

        private void KillActorsTaskON()
        {
            int counter = 0;
            int counter_btn_pressed = 0;
            if (MMissionManager._mission != null)
                if (MMissionManager._mission.TASKS != null)
                    foreach (MTask _task in MMissionManager._mission.TASKS)
                    {
                        if (_task._status == MReference.TaskStatus.Pending)
                        {
                            // Space kills the actors of every pending task in one press, while
                            // each button kills only its own task's actors.
                            if (Input.GetKeyDown(KeyCode.Space))
                            {
                                foreach (MActor mactor in _task._actors)
                                {
                                    Kill(mactor);
                                }
                            }

                            // Buttons stack upward from the bottom edge, each 0.04 of the screen
                            // width tall. Example: a 1000 by 600 screen puts the first button at y
                            // 560 and the second at 520.
                            if (GUI.Button(new Rect(Screen.width*0.2f, Screen.height - Screen.width*0.1f*0.4f - Screen.width*0.1f*counter_btn_pressed*0.4f, Screen.width*0.2f, Screen.width*0.1f*0.4f), _task._name))
                            {
                                foreach (MActor mactor in _task._actors)
                                {
                                    Kill(mactor);
                                }
                            }

                            counter_btn_pressed++;
                        }

                        counter++;
                    }
        }

        bool draw_dialog = false;
        public bool Clear;

        /// <summary>
        /// Класс описания диалога.
        /// </summary>
        public MDialog _dialog;


        public bool UpdateDialog()
        {
            if (_dialog == null)
                return false;

            return NextSpeech();
        }

        private bool NextSpeech()
        {
            // The label is refreshed from the dialogue's speaker and speech even when advancing
            // returns false.
            bool result = _dialog.NextSpeech();

            labelContent.text = _dialog.Speaker() + " : " + _dialog.Speech();
            // Display time grows with text length: a 40-character line stays 5 + 8 = 13 seconds.
            _little_timer = 5 + labelContent.text.Length/5f;

            return result;
        }

        public bool StartDialog(int id)
        {
            if (_dialog == null)
                return false;

            // A dialogue group that has already passed cannot be restarted: any id below
            // _current_group returns false without showing anything.
            if (_dialog._current_group > id)
            {
                return false;
            }

            ShowDialog();
            _dialog.NextSpeakerById(id);

            if (_dialog == null)
                return false;

            return NextSpeech();
        }

        public void NextDialog()
        {
            // No label text is set here, so the text already in labelContent is shown again for
            // its full time; after that, OnGUI calls UpdateDialog.
            ShowDialog();
            _dialog.NextSpeakers();
        }


        public void ShowDialog()
        {
            draw_dialog = true;
            _little_time = 0;
        }

        void Kill(MActor _link)
        {
            if (_link._gameobject == null)
                return;

            // Only the first MissionObject found among the actor's children is used.
            MissionObject object_Actor = _link._gameobject.GetComponentsInChildren<MissionObject>().Length > 0
                                             ? _link._gameobject.GetComponentsInChildren<MissionObject>()[0]
                                             : null;
            if (object_Actor)
            {
                // Deals 10000 damage attributed to the opposing team.
                if (object_Actor.PlayerTeam == Team.Team1)
                {
                    object_Actor.HitTeam(Team.Team2, 10000);
                }
                if (object_Actor.PlayerTeam == Team.Team2)
                {
                    object_Actor.HitTeam(Team.Team1, 10000);
                }

                // The "died" state lets MZone drop the actor from its list; if neither component
                // is found, the state is left unchanged.
                _link._state = "died";
            }
            else
            {
                HelicopterAI helicopterAI = _link._gameobject.GetComponentsInChildren<HelicopterAI>().Length > 0
                                                ? _link._gameobject.GetComponentsInChildren<HelicopterAI>()[0]
                                                : null;
                if (helicopterAI)
                {
                    helicopterAI.HitByGod(10000);
                    _link._state = "died";
                }
            }
        }
    }
}
