/*
 * Binds a delegate to a static method and to instance methods, then combines them into a chain
 * that calls each target in the order added.
 */
using System;

namespace Ex14_10CS
{
    delegate void MyCallback(string str); // 声明代理，不是method的声明。

    class SomeClass
    {
        public static void Func(string str) // 静态方法，直接用类调用
        {
            Console.WriteLine("static SomeClass::Func - {0}", str);
        }
    }

    class OtherClass
    {
        int num;

        public OtherClass(int n)
        {
            num = n;
        }

        public void Method(string str) // 非静态方法，通过实例调用
        {
            Console.WriteLine("OtherClass::Method - {0}, num = {1}", str, num);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Delegate in C#");
            MyCallback del = new MyCallback(SomeClass.Func); // 委托：第一个参数 实体对象/类名，静态方法则是类名，非静态方法是实体对象 
            del("single");

            // 代理链
            del += new MyCallback(SomeClass.Func); // static 方法 链

            OtherClass other = new OtherClass(99);
            del += new MyCallback(other.Method); // 非static 方法 链

            // The delegate added before keeps the instance with num 99, so reassigning other
            // leaves it unchanged.
            other = new OtherClass(100);
            del += new MyCallback(other.Method); // 非static 方法 链

            // Prints four lines: Func twice, then Method with num 99, then with num 100.
            del("chained");
            Console.ReadKey();
        }
    }
}
