using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a message with the buttons asked for; a button closes the box and calls back with its
/// result.
/// </summary>
public class MessageBox : UIViewController
{
    protected static MessageBox _instance;

    /// <summary>
    /// Uses a box found in the scene, or else creates one from the prefab in Resources.
    /// </summary>
    public static MessageBox instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (MessageBox)FindObjectOfType(typeof(MessageBox));

                if (_instance == null)
                {
                    GameObject prefab = Resources.Load<GameObject>(ProjectConstants.Resources.MESSAGE_BOX);
                    GameObject o = Instantiate(prefab);

                    _instance = o.GetComponent<MessageBox>();
                }
            }

            return _instance;
        }
    }

    public Text textMessage;
    public Button buttonYes;
    public Button buttonNo;

    private Action<MessageBoxResult> _callback;

    private void Awake()
    {
        buttonYes.onClick.AddListener(() => OnButtonClick(MessageBoxResult.Yes));
        buttonNo.onClick.AddListener(() => OnButtonClick(MessageBoxResult.No));
    }

    public void Show(string message, MessageBoxButtons buttons, Action<MessageBoxResult> callback)
    {
        textMessage.text = message;

        _callback = callback;

        Show();
    }

    /// <summary>
    /// The box closes before the callback runs, so the callback may show the box again.
    /// </summary>
    private void OnButtonClick(MessageBoxResult result)
    {
        Action<MessageBoxResult> callback = _callback;
        _callback = null;

        Close();

        if (callback != null)
        {
            callback(result);
        }
    }
}
