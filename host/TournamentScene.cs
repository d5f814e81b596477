/*
 * Builds the menu scene's tournament UI in code as a tree of GameObjects. Each script gets the
 * fields assigned here, and the other children are given the names the scripts look up. All
 * placement goes through Child, which parents a new object and sets its local position; Add,
 * Label, Sprite and Button build on it. Labels and sprites take their sizes as localScale. Each
 * root that carries a script is made inactive, filled in and then activated, so the scripts wake
 * only once their subtree and fields exist. The icon prefabs are checked first, so loading the
 * menu again does not give them a second set of parts.
 */
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The menu scene's tournament objects (NGUI), as the engine's scene holds them: the UI camera that
    /// takes the clicks, the updater, the loading sign, the shared dialog (MessageGui, which keeps
    /// itself through scene loads), the tournament screen (hidden until the main menu's tournament
    /// button shows it: the status bar, the profile header, the list, the info panel, the view with
    /// the tree and the result rows, the lobby, the Facebook link) and the win pop-up, each with the
    /// children the scripts look up by name. Positions are NGUI's: pixels from the screen's centre, y up.
    /// </summary>
    public static class TournamentScene
    {
        /// <summary>
        /// The number of list buttons, "Tournament 1" to "Tournament 4", placed 60 px apart at y
        /// 200, 140, 80 and 20.
        /// </summary>
        private const int ListedTournaments = 4;

        /// <summary>
        /// The number of result rows, "Result 1" to "Result 4", placed 50 px apart at y 200, 150,
        /// 100 and 50.
        /// </summary>
        private const int ResultRows = 4;

        /// <summary>
        /// This is assigned to the link's FacebookUrl below.
        /// </summary>
        private const string FacebookPage = "http://www.facebook.com/example.game.page";

        public static void Build()
        {
            var uiRoot = new GameObject("UI Root");
            // The root's camera carries the UICamera through which NGUI takes the clicks.
            Add<Camera>(uiRoot.transform, "Camera", 0, 0).gameObject.AddComponent<UICamera>();
            new GameObject("Tournament Updater").AddComponent<GuiTournamentUpdater>();
            new GameObject("Tournament Loading").AddComponent<GuiTournamentLoading>();
            BuildMessage();
            BuildMain();
            BuildWin();
            BuildIconPrefabs();
        }

        private static void BuildMessage()
        {
            var root = new GameObject("Message");
            // The root stays inactive while MessageGui's fields are filled in and is activated at
            // the end.
            root.SetActive(false);
            MessageGui message = root.AddComponent<MessageGui>();
            Transform camera = Add<Camera>(root.transform, "Camera", 0, 0).transform;
            // At z -50 the camera stands behind the widgets' plane at z 0, which it faces along
            // +z.
            camera.localPosition = new Vector3(0, 0, -50);
            camera.gameObject.AddComponent<UICamera>();
            // The camera stays inactive after the root wakes, so the dialog is not drawn and takes
            // no clicks until its GuiCamera is enabled.
            camera.gameObject.SetActive(false);
            message.GuiCamera = camera.GetComponent<Camera>();
            Sprite(camera, "Background", 0, 0, 520, 220, "window");
            message.LabelMessage = Label(camera, "Label Message", 0, 40);
            // With their centres at x ±110 and a width of 160, the two buttons leave a 60 px gap
            // between them (-30 to 30).
            message.ButtonYes = Button(camera, "Button Yes", -110, -50, 160, 40);
            message.ButtonNo = Button(camera, "Button No", 110, -50, 160, 40);
            root.SetActive(true);
        }

        private static void BuildMain()
        {
            var root = new GameObject("Tournament Main");
            root.SetActive(false);
            root.AddComponent<UIPanel>().enabled = false;
            GuiTournamentMain main = root.AddComponent<GuiTournamentMain>();
            Transform screen = root.transform;

            GuiTournamentStatus status = Add<GuiTournamentStatus>(screen, "Tournament Status", 0, 330);
            Transform statusButton = Button(status.transform, "Button Status Action", 250, 0, 200, 40);
            // Button has already added a ButtonBehavior; this button also gets a UIButton, and its
            // "Label" child, which Button creates, is found by name.
            status.ButtonStatusAction = statusButton.gameObject.AddComponent<UIButton>();
            status.LabelStatusAction = statusButton.FindChild("Label").GetComponent<UILabel>();
            status.LabelStatusDescription = Label(status.transform, "Label Status Description", -200, 0);
            status.TournamentMain = main;

            Transform profile = Add<GuiTournamentProfile>(screen, "Tournament Profile", 400, 360).transform;
            foreach (string name in new[] { "Profile Name", "Silver", "Gold" })
            {
                // Each profile child holds one "Label" at its own origin, and all three children
                // sit at the profile's point (400, 360).
                Label(Child(profile, name, 0, 0), "Label", 0, 0);
            }

            GuiToutnamentFacebookLink link = Add<GuiToutnamentFacebookLink>(screen, "Facebook Link", -440, 330);
            link.ButtonLink = Button(link.transform, "Button", 0, 0, 60, 40).GetComponent<ButtonBehavior>();
            link.FacebookAvatar = Add<UITexture>(link.transform, "Texture Avatar", 0, 0);
            link.FacebookUrl = FacebookPage;

            main.TournamentList = Child(screen, "Tournament List", 0, 0).gameObject;
            main.TournamentItems = new ButtonBehavior[ListedTournaments];
            for (int i = 0; i < ListedTournaments; i++)
            {
                // The rows stack downward from y 200: i = 3 gives 200 - 180 = 20.
                main.TournamentItems[i] = Button(main.TournamentList.transform, "Tournament " + (i + 1), 0, 200 - i * 60, 400, 44).GetComponent<ButtonBehavior>();
            }

            main.TournamentInfo = InfoPanel(screen);
            main.TournamentView = Add<GuiTournamentView>(screen, "Tournament View", 0, 0);
            main.TournamentView.Tree = Tree(main.TournamentView.transform);
            main.TournamentView.ResultItems = new GuiTournamentGameResultItem[ResultRows];
            for (int i = 0; i < ResultRows; i++)
            {
                // The rows stack downward from y 200: i = 3 gives 200 - 150 = 50.
                main.TournamentView.ResultItems[i] = ResultRow(main.TournamentView.transform, "Result " + (i + 1), 200 - i * 50);
            }
            main.Lobby = Child(screen, "Lobby", 0, 0).gameObject;
            // The list, info panel, view and lobby are switched off before the root wakes; only
            // the status bar, profile and Facebook link start active.
            foreach (GameObject part in new[] { main.TournamentList, main.TournamentInfo.gameObject, main.TournamentView.gameObject, main.Lobby })
            {
                part.SetActive(false);
            }
            root.SetActive(true);
        }

        private static GuiTournamentViewInfo InfoPanel(Transform screen)
        {
            // No field of the panel's script is assigned here; its children only carry the names
            // it looks up, so renaming one here breaks the lookup.
            GuiTournamentViewInfo info = Add<GuiTournamentViewInfo>(screen, "Tournament Info", 0, 0);
            Transform panel = info.transform;
            Label(panel, "Label Name", 0, 250);
            Label(panel, "Label Description Header", -300, 200);
            Label(panel, "Label Description", 0, 200);
            Label(panel, "Label Requirements", -300, 130);
            Label(panel, "Label Requirements List", 0, 130);
            Button(panel, "Button Players", -120, -200, 200, 40);
            Button(panel, "Button Tree", 120, -200, 200, 40);
            Sprite(panel, "Sprite Flag", -400, 250, 40, 30, "flag");
            Sprite(panel, "Registered", 300, 250, 120, 30, "registered");
            // The three variants, Info Default, Info Test Drive and Info History, each have their
            // own "Label Time", so the same name appears under different parents.
            Transform normal = Child(panel, "Info Default", 0, 0);
            Label(normal, "Label Time", 0, 40);
            Label(normal, "Label Prize", 0, 0);
            Transform testDrive = Child(panel, "Info Test Drive", 0, 0);
            Label(testDrive, "Label Time", 0, 40);
            Label(testDrive, "Label Prize", 0, 0);
            Sprite(testDrive, "Sprite Helicopter", 300, 20, 120, 60, string.Empty);
            Transform history = Child(panel, "Info History", 0, 0);
            Label(history, "Label Time", 0, 40);
            for (int i = 1; i <= 3; i++)
            {
                // For i = 1, 2 and 3 the columns sit at x -200, 0 and 200, each with its avatar at
                // y -20, name at -60 and gold at -90.
                Label(history, "Label Name " + i, -400 + i * 200, -60);
                Label(history, "Label Gold " + i, -400 + i * 200, -90);
                Add<UITexture>(history, "Texture Avatar " + i, -400 + i * 200, -20).gameObject.AddComponent<ButtonBehavior>();
            }
            return info;
        }

        /// <summary>The bracket: a row a round (0 the final, at the top) with its name on the left.</summary>
        private static GuiTournamentTree Tree(Transform view)
        {
            GuiTournamentTree tree = Add<GuiTournamentTree>(view, "Tree", 0, 0);
            for (int round = 0; round <= 5; round++)
            {
                // Six rows, rounds 0 to 5, step 90 px down from y 230 to y -220, and each label
                // sits at the same height as its row.
                Child(tree.transform, "Round " + round, -300, 230 - round * 90);
                if (round != 4)
                {
                    Label(tree.transform, "Label Round " + round, -430, 230 - round * 90);
                }
            }
            return tree;
        }

        private static GuiTournamentGameResultItem ResultRow(Transform view, string name, float y)
        {
            GuiTournamentGameResultItem row = Add<GuiTournamentGameResultItem>(view, name, 0, y);
            row.LabelPlace = Label(row.transform, "Label Place", -320, 0);
            row.TextureAvatar = Add<UITexture>(row.transform, "Texture Avatar", -270, 0);
            // The avatar texture doubles as the row's Facebook button through the ButtonBehavior
            // added to it.
            row.ButtonFacebook = row.TextureAvatar.gameObject.AddComponent<ButtonBehavior>();
            row.LabelName = Label(row.transform, "Label Name", -150, 0);
            row.LabelFrags = Label(row.transform, "Label Frags", 50, 0);
            row.LabelDeath = Label(row.transform, "Label Death", 130, 0);
            row.SpriteRating = Sprite(row.transform, "Sprite Rating", 280, 0, 1, 1, "rating");
            return row;
        }

        private static void BuildWin()
        {
            var root = new GameObject("Tournament Win");
            // The pop-up is built the same way as the main screen: inactive root, disabled
            // UIPanel, script, then children under "Anchor".
            root.SetActive(false);
            root.AddComponent<UIPanel>().enabled = false;
            root.AddComponent<GuiTournamentWin>();
            Transform anchor = Child(root.transform, "Anchor", 0, 0);
            Sprite(anchor, "Background", 0, 0, 560, 300, "window");
            Label(anchor, "Label Name", 0, 110);
            Label(anchor, "Label Header", 0, 70);
            Label(anchor, "Icon Label 1", -150, 10);
            Label(anchor, "Icon Label 3", -150, -20);
            foreach (string name in new[] { "Lose Label 1", "Lose Label 2", "Lose Label 3", "Icon Label 2", "Icon Label 4" })
            {
                // These pieces sit at the anchor's origin with the default label size.
                Label(anchor, name, 0, 0);
            }
            foreach (string name in new[] { "Lose Gold 1", "Lose Gold 2", "Icon Gold 1", "Icon Gold 2" })
            {
                Sprite(anchor, name, 0, 0, 16, 16, "gold");
            }
            foreach (string name in new[] { "Icon", "Icon Background", "Icon Border", "Icon Place 1", "Icon Place 2", "Icon Place 3" })
            {
                // Each sprite is named after its object in lower case, so "Icon Place 1" uses the
                // sprite "icon place 1".
                Sprite(anchor, name, -200, 40, 60, 60, name.ToLowerInvariant());
            }
            Button(anchor, "Button Ok", 0, -100, 160, 40);
            root.SetActive(true);
        }

        /// <summary>The bracket tiles' prefabs, as the game's assets hold them (once: assets outlive scenes).</summary>
        private static void BuildIconPrefabs()
        {
            foreach (string path in new[] { "GUI/Prefabs/Tournament Game Icon Small", "GUI/Prefabs/Tournament Game Icon", "GUI/Prefabs/Tournament Game Icon Final" })
            {
                var prefab = (GameObject)Resources.Load(path);
                // A prefab that already has the script is taken as filled in; without this check,
                // each menu load would add another set of children to the same asset.
                if (prefab.GetComponent<GuiTournamentGameIconSmall>() != null)
                {
                    continue;
                }
                prefab.AddComponent<GuiTournamentGameIconSmall>();
                Transform button = Add<ButtonBehavior>(prefab.transform, "Button", 0, 0).transform;
                // The tile's button can be dragged through UIDragObject and clicked through its
                // collider.
                button.gameObject.AddComponent<UIDragObject>();
                button.gameObject.AddComponent<BoxCollider>();
                Sprite(button, "Background", 0, 0, 84, 76, "tile");
                UISlicedSprite border = Add<UISlicedSprite>(prefab.transform, "Sprite Border", 0, 0);
                // The border is 84 × 76, the same size as the tile's background.
                border.transform.localScale = new Vector3(84, 76, 1);
                border.spriteName = "tile border";
                border.gameObject.AddComponent<TweenColor>();
                Label(prefab.transform, "Label Name", 0, 30, 12);
                for (int i = 1; i <= 4; i++)
                {
                    // The four name labels are 14 px apart under "Label Name" at y 30: i = 1 to 4
                    // gives y 13, -1, -15 and -29.
                    Label(prefab.transform, "Label Name " + i, 0, 27 - i * 14, 12);
                }
            }
        }

        /// <summary>A button: the object clicked (with its collider), its Label, Background and Border.</summary>
        private static Transform Button(Transform parent, string name, float x, float y, float width, float height)
        {
            // The ButtonBehavior and the BoxCollider are on the object that is clicked, and its
            // child "Label" is the one other code finds by that name.
            Transform button = Add<ButtonBehavior>(parent, name, x, y).transform;
            button.gameObject.AddComponent<BoxCollider>();
            Label(button, "Label", 0, 0);
            // Width and height go into the sprites' scale, not the button's, so the button object
            // itself keeps scale 1.
            Sprite(button, "Background", 0, 0, width, height, "button");
            Sprite(button, "Border", 0, 0, width, height, "border");
            return button;
        }

        private static UILabel Label(Transform parent, string name, float x, float y, float size = 20)
        {
            UILabel label = Add<UILabel>(parent, name, x, y);
            // The size becomes the label's x and y scale: 20 by default, 12 for the tile names.
            label.transform.localScale = new Vector3(size, size, 1);
            return label;
        }

        private static UISprite Sprite(Transform parent, string name, float x, float y, float width, float height, string spriteName)
        {
            UISprite sprite = Add<UISprite>(parent, name, x, y);
            sprite.transform.localScale = new Vector3(width, height, 1);
            sprite.spriteName = spriteName;
            return sprite;
        }

        private static Transform Child(Transform parent, string name, float x, float y)
        {
            var child = new GameObject(name);
            // The parent is set before localPosition: setting the parent keeps the world position,
            // so the local offset is applied afterwards in the parent's space.
            child.transform.parent = parent;
            child.transform.localPosition = new Vector3(x, y, 0);
            return child.transform;
        }

        private static T Add<T>(Transform parent, string name, float x, float y) where T : Component
        {
            return Child(parent, name, x, y).gameObject.AddComponent<T>();
        }
    }
}
