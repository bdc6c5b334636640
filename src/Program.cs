/*
 * Demonstrates swapping strategies on one MilitaryIntelligence6 object. It is given an MD5
 * Security and a fixed text, then encrypted. Its Security is then replaced with RSA and it is
 * encrypted again. Finally Security becomes a keyed DES and the same text is decrypted.
 */
using System;
using Com.Design.Gof.Strategy;

namespace Com.Design.Gof.Test
{
    /// <summary>
    /// Strategy策略模式  --密码学案例 测试
    /// 策略模式也叫政策模式
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            MilitaryIntelligence6 militaryIntelligence6 = new MilitaryIntelligence6()
            {
                Security = new MD5(),
                ClassifiedInfomation = "+30/SxY2HZ0UtqUVNGMsad0zfajsHQmja1NVC+639zC6y0dE/8XDZJefMl0NwBJ+sUA8LC8k/IPEeTtFqW6OWaaZH9A+TNWzrJ6MSV2qiM3px6wFAyDkJsMKex0mJNe5",
            };


            string encryptText = militaryIntelligence6.Encrypt();
            Console.WriteLine("用MD5破解敌*人机密文件：" + encryptText);
            Console.WriteLine("MD5加密后，还是一团乱麻，机密文件无法破解");

            Console.WriteLine();

            //使用 RSA算法  = "RSA 非对称加密"
            militaryIntelligence6.Security = new RSA();

            // Encrypt takes no argument, and the text set in the initializer is still on the
            // reused object.
            string encryptText2 = militaryIntelligence6.Encrypt();
            Console.WriteLine(encryptText2);

            //使用DES算法 = "DES 对称加密"

            string secretKey = "AfricaArea";

            // The key is set in the initializer, so it is in place before Decrypt below runs.
            militaryIntelligence6.Security = new DES() { SymmetricKey = secretKey};
            Console.WriteLine();
            // Unlike Encrypt, Decrypt is passed the text explicitly, here the object's own
            // ClassifiedInfomation.
            Console.WriteLine("007获取到了DES解密密码，打开了 军-事-机-密文件，内容如下："+militaryIntelligence6.Decrypt( militaryIntelligence6.ClassifiedInfomation));

            // Keeps the console window open until a key is pressed.
            Console.ReadKey();

        }
    }
}
