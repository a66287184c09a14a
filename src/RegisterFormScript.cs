/*
 * Checks a registration form and sends username, password and phone through
 * GGHttpRequest.register. Checks run in a fixed order and stop at the first failure with a toast
 * or popup, ending with an age check on the birth date. The other identity fields are only
 * relabelled here, switching to guardian prompts when the player is under 14. Username and
 * Password return the stripped values from the last onRegister call, which LoginScene reads after
 * the register reply.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RegisterFormScript : MonoBehaviour
{
    private string username;
    private string password;

    [SerializeField]
    private InputField m_IfUser;
    [SerializeField]
    private InputField m_IfPass;
    [SerializeField]
    private InputField m_IfRePass;
    [SerializeField]
    private InputField m_IfPhone;

    [SerializeField]
    private InputField m_inputFullName;
    [SerializeField]
    private InputField m_inputCmnd;
    [SerializeField]
    private InputField m_inputEmail;
    [SerializeField]
    private InputField m_inputBirth;
    [SerializeField]
    private InputField m_inputDateCmnd;
    [SerializeField]
    private InputField m_inputAddrCmnd;

    public OnPublicNoDataCallback onCancelCallback;

    public void onRegister()
    {
        // HTML tags are stripped from username, password and phone before the checks; the repeated
        // password is compared as typed.
        username = UIText.StripHTMLTags(m_IfUser.text);
        password = UIText.StripHTMLTags(m_IfPass.text);
        string re_password = m_IfRePass.text;
        string phone = UIText.StripHTMLTags(m_IfPhone.text);

        if (string.IsNullOrEmpty(username)
            || string.IsNullOrEmpty(password)
            || string.IsNullOrEmpty(re_password)
            || string.IsNullOrEmpty(phone))
        {
            Toast.show("Bạn phải điền đầy đủ thông tin!", 1.5f);
            return;
        }
        // Username length must be 4 to 25 inclusive, password at least 4, and phone at least 10
        // characters, all counted after stripping.
        if (username.Length < 4 || username.Length > 25)
        {
            Toast.show("Tên đăng nhập phải từ 4 - 25 ký tự!", 1.5f);
            return;
        }

        if (password.Length < 4)
        {
            Toast.show("Mật khẩu phải ít nhất 4 ký tự!", 1.5f);
            return;
        }

        if (!password.Equals(re_password))
        {
            Toast.show("Mật khẩu nhập lại không khớp!", 1.5f);
            return;
        }

        if (phone.Length < 10)
        {
            Toast.show("Số điện thoại phải ít nhất 10 ký tự!", 1.5f);
            return;
        }

        // The request is sent only when check14Age passes; on failure that method shows its own
        // popup.
        if (check14Age())
        {
            GGHttpRequest.getInstance().register(username, password, phone);
        }
    }

    public void onCancel()
    {
        if (onCancelCallback != null)
        {
            onCancelCallback();
        }
    }

    /// <summary>
    /// Only the four core fields' text is cleared. The extra fields keep their text but get their
    /// default placeholders back, which undoes the guardian labels.
    /// </summary>
    public void clearInput()
    {
        m_IfUser.text = string.Empty;
        m_IfPass.text = string.Empty;
        m_IfRePass.text = string.Empty;
        m_IfPhone.text = string.Empty;

        m_inputFullName.placeholder.GetComponent<Text>().text = "Tên đầy đủ...";
        m_inputCmnd.placeholder.GetComponent<Text>().text = "Chứng minh thư...";
        m_IfPhone.placeholder.GetComponent<Text>().text = "Điện thoại...";
        m_inputBirth.placeholder.GetComponent<Text>().text = "Ngày sinh (dd/mm/yyyy)...";
        m_inputDateCmnd.placeholder.GetComponent<Text>().text = "Ngày cấp CMT...";
        m_inputAddrCmnd.placeholder.GetComponent<Text>().text = "Nơi Cấp CMT...";
    }

    public void turnOff()
    {
        Util.hideGo(this.gameObject);
    }

    public void turnOn()
    {
        Util.showGo(this.gameObject);
        // The form is reset every time it opens.
        clearInput();
    }

    public string Password{get{return password;}}

    public string Username{get{return username;}}

    /// <summary>
    /// Needs exactly three slash-separated parts, a four-digit year and positive integers. Age is
    /// the difference of calendar years alone: a birth year 13 below the current year gives 13 and
    /// fails, whatever the day and month. Under 14, closing the popup clears the identity fields
    /// and relabels them for guardian details, and the method returns false in every failing case.
    /// </summary>
    public bool check14Age()
    {

        string b = m_inputBirth.text.Trim();
        string[] ngayThangNam = b.Split(new string[] { "/" }, StringSplitOptions.None);
        Debug.Log(ngayThangNam.Length);
        if (ngayThangNam.Length < 3 || ngayThangNam.Length > 3)
        {
            PopupConfirm.showYourSelf("Nhập ngày sinh theo định dạng dd/mm/yyyy", "Đóng", string.Empty);
            return false;
        }
        if (ngayThangNam[0].Length < 1 || ngayThangNam[1].Length < 1 || ngayThangNam[2].Length != 4)
        {
            PopupConfirm.showYourSelf("Nhập ngày sinh theo đúng định dạng dd/mm/yyyy", "Đóng", string.Empty);
            return false;
        }
        int day, month, year;
        if (!int.TryParse(ngayThangNam[0], out day) || !int.TryParse(ngayThangNam[1], out month) || !int.TryParse(ngayThangNam[2], out year)
            || day <= 0 || month <= 0 || year <= 0)
        {
            PopupConfirm.showYourSelf("Ngày sinh không hợp lệ.", "Đóng", string.Empty);
            return false;
        }
        int age = DateTime.Now.Year - year;
        if (age < 14)
        {
            PopupConfirm.showYourSelf("Bạn chưa đủ 14 tuổi, vui lòng cung cấp thêm thông tin người giám hộ.", "Đóng", string.Empty, delegate(object _data)
            {
                m_inputFullName.text = string.Empty;
                m_inputCmnd.text = string.Empty;
                m_IfPhone.text = string.Empty;
                m_inputBirth.text = string.Empty;
                m_inputDateCmnd.text = string.Empty;
                m_inputAddrCmnd.text = string.Empty;

                m_inputFullName.placeholder.GetComponent<Text>().text = "Tên đầy đủ người giám hộ...";
                m_inputCmnd.placeholder.GetComponent<Text>().text = "Chứng minh thư người giám hộ...";
                m_IfPhone.placeholder.GetComponent<Text>().text = "Điện thoại người giám hộ...";
                m_inputBirth.placeholder.GetComponent<Text>().text = "Ngày sinh người giám hộ (dd/mm/yyyy)...";
                m_inputDateCmnd.placeholder.GetComponent<Text>().text = "Ngày cấp CMT người giám hộ...";
                m_inputAddrCmnd.placeholder.GetComponent<Text>().text = "Nơi Cấp CMT người giám hộ...";
            });
            return false;
        }
        return true;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
