using UnityEngine;

//수명: 씬 시작부터 종료까지
public class DeviceSpecManager : MonoBehaviour
{

    //인기 폰 목록
    string[] PopularDevice = new string[] { "SM-A7", "SM-J5", "SM-J3", "SM-J7", "WAS-L",
        "SM-G61", "SM-G60", "SM-J727", "SM-G720", "SM-A8", "IM-100S","LGM-K", "LGM-X", "LG-F"};

    //플래그쉽 폰 목록
    string[] FlagShipDevice = new string[0];

    // Start is called before the first frame update
    void Start()
    {
    }

    //SpecWeight : 기기 사양에 따라서 달리 설정하는 값
    void SpecWeight()
    {

        // A model matches when it contains any listed prefix as a substring.
        for (int i = 0; i < PopularDevice.Length; i++)
        {
            if (SystemInfo.deviceModel.Contains(PopularDevice[i]))
            {
                InsCommon.Ins.resolution = 0;
            }
        }

        // This loop runs after the popular-device loop, so a flagship match overrides a popular
        // one; with an empty array it never runs.
        for (int i = 0; i < FlagShipDevice.Length; i++)
        {
            if (SystemInfo.deviceModel.Contains(FlagShipDevice[i]))
            {
                InsCommon.Ins.resolution = 4;
            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
