// Starts the site as the README does and checks the logon form through it.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const fs = require('node:fs');
const { chromium } = require('playwright-core');

const root = `${__dirname}/..`;
const site = 'http://127.0.0.1:8080/';
let server;

before(async () => {
    server = spawn('bash', ['start.sh'], { cwd: root, detached: true, stdio: 'inherit' });
    await started(site);
});

after(() => process.kill(-server.pid));

async function started(address) {
    for (let tries = 0; tries < 120; tries++) {
        const answer = await fetch(address).catch(() => null);
        if (answer && answer.ok) {
            return;
        }
        await new Promise((resolve) => setTimeout(resolve, 1000));
    }
    throw new Error(`${address} did not start`);
}

const send = (address, name, age) => fetch(address, { method: 'POST', body: new URLSearchParams({ Name: name, Age: age }) });

// Posts a logon and returns the page with the value and the error message of each field.
async function post(name, age) {
    const page = await (await send(site, name, age)).text();
    const field = (id) => page.match(new RegExp(`id="${id}"[^>]*value="([^"]*)" /> (?:<span class="field-validation-error"[^>]*>([^<]*))?`))?.slice(1);
    return { page, name: field('Name'), age: field('Age') };
}

test('the server accepts a good logon and shows the form again with the message of each broken rule', async () => {
    assert.strictEqual((await post('张三', '18')).page, '成功');
    const broken = await post('a norvetro b', '17');
    assert.deepStrictEqual(broken.name, ['a norvetro b', '用户名不能含有卜俊生']);
    assert.deepStrictEqual(broken.age, ['17', '未满18岁']);
    assert.deepStrictEqual((await post('x', '200')).age, ['200', 'The field 年龄 must be between 6 and 100.']);
    assert.deepStrictEqual((await post('x', 'abc')).age, ['abc', 'The value &#39;abc&#39; is not valid for 年龄.']);
    assert.deepStrictEqual((await post('x', '')).age, ['', 'The 年龄 field is required.']);
});

test('the browser shows the broken rules without posting the form, then posts a good logon', async () => {
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-background-networking', '--disable-component-update', '--disable-sync']
    });
    try {
        const page = await browser.newPage();
        const posts = [];
        page.on('request', (request) => request.method() === 'POST' && posts.push(request));
        await page.goto(site);
        const submit = async (name, age) => {
            await page.fill('#Name', name);
            await page.fill('#Age', age);
            await page.click('input[type=submit]');
        };
        await submit('a norvetro b', '17');
        assert.deepStrictEqual(await page.locator('span[data-valmsg-for]').allTextContents(), ['用户名不能含有卜俊生', '未满18岁']);
        assert.strictEqual(posts.length, 0);
        await submit('张三', '18');
        await page.getByText('成功', { exact: true }).waitFor();
        assert.strictEqual(posts.length, 1);
    } finally {
        await browser.close();
    }
});

test('an action that throws renders the Error view for a request from another machine', async () => {
    // A second nginx hands the site another machine's address, so that custom errors apply.
    const conf = fs.readFileSync(`${root}/nginx.conf`, 'utf8').replace('8080', '8081').replace('nginx.pid', 'remote.pid')
        .replace('fastcgi.conf;', 'fastcgi.conf;\nfastcgi_param REMOTE_ADDR 192.0.2.1;');
    fs.writeFileSync(`${root}/.nginx/remote.conf`, conf);
    const front = spawn('nginx', ['-p', `${root}/`, '-c', '.nginx/remote.conf', '-g', 'daemon off;'], { stdio: 'inherit' });
    try {
        await started('http://127.0.0.1:8081/');
        const answer = await send('http://127.0.0.1:8081/', '<b>x</b>', '20');
        assert.strictEqual(answer.status, 500);
        assert.match(await answer.text(), /抱歉，处理您的请求时出错。/);
    } finally {
        front.kill();
    }
});
